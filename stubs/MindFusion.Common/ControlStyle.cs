// Stand-in for the calendar library's control style: only the members that the theme editor calls.
using System;
using System.ComponentModel;
using System.Drawing;
using Brush = MindFusion.Drawing.Brush;

namespace MindFusion.Common.WinForms
{
    /// <summary>
    /// The look of a control's buttons and scroll bars.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ControlStyle
    {
        public Color ButtonBorderColor { get; set; }
        public Brush ButtonFillBrush { get; set; }
        public Brush ButtonFillBrushDown { get; set; }
        public Brush ButtonFillBrushOver { get; set; }
        public Brush HScrollBarBackBrush { get; set; }
        public Brush HScrollBarBackBrushDark { get; set; }
        public Color HScrollBarBorderColor { get; set; }
        public Brush HScrollBarFillBrush { get; set; }
        public Brush HScrollBarFillBrushDown { get; set; }
        public Brush HScrollBarFillBrushOver { get; set; }
        public Brush VScrollBarBackBrush { get; set; }
        public Brush VScrollBarBackBrushDark { get; set; }
        public Color VScrollBarBorderColor { get; set; }
        public Brush VScrollBarFillBrush { get; set; }
        public Brush VScrollBarFillBrushDown { get; set; }
        public Brush VScrollBarFillBrushOver { get; set; }
        public int VScrollBarWidth { get; set; }
        public int HScrollBarHeight { get; set; }
    }
}
