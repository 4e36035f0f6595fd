// Stand-in for the calendar library's XML serialization helper: only the members that the theme
// editor calls. Each value is a child element of the given element; brushes and images are
// written once under a references element and named by their index.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Xml;
using Brush = MindFusion.Drawing.Brush;
using SolidBrush = MindFusion.Drawing.SolidBrush;
using Image = System.Drawing.Image;

namespace MindFusion.Scheduling
{
    public class XmlSerializationContext
    {
        private readonly XmlDocument _document;
        private readonly List<Brush> _brushes = new List<Brush>();
        private readonly List<Image> _images = new List<Image>();

        public XmlSerializationContext(Schedule schedule, XmlDocument document)
        {
            _document = document;
        }

        public XmlElement AddChildElement(string name, XmlElement parent)
        {
            XmlElement element = _document.CreateElement(name);
            parent.AppendChild(element);
            return element;
        }

        private XmlElement Write(string text, string name, XmlElement parent)
        {
            XmlElement element = AddChildElement(name, parent);
            element.InnerText = text;
            return element;
        }

        private string Read(string name, XmlElement parent)
        {
            return parent.SelectSingleNode(name).InnerText;
        }

        /// <summary>
        /// A null string is left out, so that reading it back leaves the property as it is.
        /// </summary>
        public void WriteString(string value, string name, XmlElement parent)
        {
            if (value != null)
                Write(value, name, parent);
        }

        public string ReadString(string name, XmlElement parent)
        {
            XmlNode node = parent.SelectSingleNode(name);
            return node == null ? null : node.InnerText;
        }

        public void WriteInt(int value, string name, XmlElement parent)
        {
            Write(XmlConvert.ToString(value), name, parent);
        }

        public int ReadInt(string name, XmlElement parent)
        {
            return XmlConvert.ToInt32(Read(name, parent));
        }

        public void WriteLong(long value, string name, XmlElement parent)
        {
            Write(XmlConvert.ToString(value), name, parent);
        }

        public long ReadLong(string name, XmlElement parent)
        {
            return XmlConvert.ToInt64(Read(name, parent));
        }

        public void WriteFloat(float value, string name, XmlElement parent)
        {
            Write(XmlConvert.ToString(value), name, parent);
        }

        public float ReadFloat(string name, XmlElement parent)
        {
            return XmlConvert.ToSingle(Read(name, parent));
        }

        /// <summary>
        /// The enum's type is kept beside its value, so that reading gives back a value of that type.
        /// </summary>
        public void WriteEnum(object value, string name, XmlElement parent)
        {
            Write(value.ToString(), name, parent).SetAttribute("Type", value.GetType().AssemblyQualifiedName);
        }

        public object ReadEnum(string name, XmlElement parent)
        {
            XmlElement element = (XmlElement) parent.SelectSingleNode(name);
            return Enum.Parse(Type.GetType(element.GetAttribute("Type"), true), element.InnerText);
        }

        public void WriteColor(Color value, string name, XmlElement parent)
        {
            Write(ColorToString(value), name, parent);
        }

        public Color ReadColor(string name, XmlElement parent)
        {
            return ColorFromString(Read(name, parent));
        }

        private static string ColorToString(Color color)
        {
            return color.IsEmpty ? "" : color.IsNamedColor ? color.Name : "#" + color.ToArgb().ToString("X8");
        }

        private static Color ColorFromString(string text)
        {
            return text == "" ? Color.Empty : text.StartsWith("#") ?
                Color.FromArgb(int.Parse(text.Substring(1), NumberStyles.HexNumber)) : Color.FromName(text);
        }

        public void WriteFont(Font value, string name, XmlElement parent)
        {
            XmlElement element = AddChildElement(name, parent);
            if (value == null)
                return;
            element.SetAttribute("Name", value.FontFamily.Name);
            element.SetAttribute("Size", XmlConvert.ToString(value.Size));
            element.SetAttribute("Style", value.Style.ToString());
        }

        public Font ReadFont(string name, XmlElement parent)
        {
            XmlElement element = (XmlElement) parent.SelectSingleNode(name);
            if (!element.HasAttribute("Name"))
                return null;
            return new Font(element.GetAttribute("Name"), XmlConvert.ToSingle(element.GetAttribute("Size")),
                (FontStyle) Enum.Parse(typeof(FontStyle), element.GetAttribute("Style")));
        }

        public void WriteBrush(Brush value, string name, XmlElement parent)
        {
            Write(Reference(_brushes, value), name, parent);
        }

        public Brush ReadBrush(string name, XmlElement parent)
        {
            return Dereference(_brushes, Read(name, parent));
        }

        public void WriteImage(Image value, string name, XmlElement parent)
        {
            Write(Reference(_images, value), name, parent);
        }

        public Image ReadImage(string name, XmlElement parent)
        {
            return Dereference(_images, Read(name, parent));
        }

        /// <summary>
        /// Gives the index under which the value is listed, adding it if it is new; null has none.
        /// </summary>
        private static string Reference<T>(List<T> list, T value) where T : class
        {
            if (value == null)
                return "";
            int index = list.IndexOf(value);
            if (index < 0)
            {
                index = list.Count;
                list.Add(value);
            }
            return XmlConvert.ToString(index);
        }

        private static T Dereference<T>(List<T> list, string reference) where T : class
        {
            return reference == "" ? null : list[XmlConvert.ToInt32(reference)];
        }

        /// <summary>
        /// Each listed brush is written as a SolidBrush element that holds only its colour, and any
        /// other kind of brush fails the cast. The library's own context also writes its other
        /// brush types.
        /// </summary>
        public void WriteBrushes(XmlElement parent)
        {
            foreach (SolidBrush brush in _brushes)
                Write(ColorToString(brush.Color), "SolidBrush", parent);
        }

        public void ReadBrushes(XmlElement parent)
        {
            _brushes.Clear();
            foreach (XmlNode node in parent.SelectNodes("SolidBrush"))
                _brushes.Add(new SolidBrush(ColorFromString(node.InnerText)));
        }

        public void WriteImages(XmlElement parent)
        {
            foreach (Image image in _images)
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    image.Save(stream, ImageFormat.Png);
                    Write(Convert.ToBase64String(stream.ToArray()), "Image", parent);
                }
            }
        }

        public void ReadImages(XmlElement parent)
        {
            _images.Clear();
            foreach (XmlNode node in parent.SelectNodes("Image"))
                _images.Add(Image.FromStream(new MemoryStream(Convert.FromBase64String(node.InnerText))));
        }
    }
}
