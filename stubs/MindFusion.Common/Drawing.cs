// Stand-in for the calendar library's brushes: only the members that the theme editor calls.
using System;
using System.ComponentModel;
using System.Drawing;

namespace MindFusion.Drawing
{
    /// <summary>
    /// A fill that a style or a settings object paints with.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public abstract class Brush
    {
        public abstract object Clone();
    }

    /// <summary>
    /// A brush of one colour.
    /// </summary>
    [Serializable]
    public class SolidBrush : Brush
    {
        public SolidBrush(Color color)
        {
            Color = color;
        }

        public Color Color { get; set; }

        public override object Clone()
        {
            return new SolidBrush(Color);
        }

        public override bool Equals(object obj)
        {
            SolidBrush other = obj as SolidBrush;
            return other != null && other.Color == Color;
        }

        public override int GetHashCode()
        {
            return Color.GetHashCode();
        }
    }
}
