/*
 * Holds a list of editable themes plus source code options, and moves them to and from a binary
 * pack file, and single themes to and from XML. The pack file holds, in order, a version number,
 * the five option values, a theme count and then each theme's own data. Load reads these in the
 * same order, so Save and Load must change together. XML export uses property descriptors to walk
 * each settings object, recursing into nested style and settings objects, and import mirrors that
 * layout. Name lookup, uniqueness checks and name generation all scan the theme list by exact
 * name.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Xml;

using MindFusion.Scheduling;
using Image = System.Drawing.Image;

namespace MindFusion.Scheduling.WinForms.Tools.ThemeEditor
{
	/// <summary>
	/// Describes a collection of themes in Theme Editor.
	/// </summary>
	public class ThemePack
	{
		/// <summary>
		/// Written first in the pack file; Load stops early on a file whose version is greater than
		/// this value.
		/// </summary>
		private const int Version = 1;

		/// <summary>
		/// Empty until Save(string) runs or Load reads a file to the end.
		/// </summary>
		private string _fileName;
		/// <summary>
		/// Untyped list whose entries the loops here cast to EditableTheme, so an entry of any
		/// other type makes them throw.
		/// </summary>
		private ArrayList _themes;
		private SourceCodeOptions _options;

		/// <summary>
		/// Creates a new Theme Pack.
		/// </summary>
		public ThemePack()
		{
			_fileName = "";
			_themes = new ArrayList();
			_options = new SourceCodeOptions();
		}

		/// <summary>
		/// Saves the themes in this theme pack in its associated file.
		/// </summary>
		public void Save()
		{
			// A new pack, whose file name is empty, fails this check and has to be saved once with
			// Save(string).
			if (!File.Exists(_fileName))
				throw new Exception("The file does not exist.");

			Save(_fileName);
		}

		/// <summary>
		/// Saves the themes in this theme pack in the specified file.
		/// </summary>
		public void Save(string fileName)
		{
			// The path is recorded before the stream is opened, so it stays changed even if
			// opening or writing fails.
			_fileName = fileName;

			// FileMode.Create truncates an existing file, and FileShare.Read lets other readers
			// open it while it is written.
			BinaryWriter bw = new BinaryWriter(new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.Read));
			try
			{
				// Each value here has a matching read in Load, in the same order.
				bw.Write(Version);
				bw.Write((int) _options.CodeProviderType);
				bw.Write(_options.CommonReference);
				bw.Write(_options.Namespace);
				bw.Write(_options.OutputFile);
				bw.Write(_options.PlannerReference);

				// The count comes before the themes so Load knows how many to read; each theme
				// then writes its data to the shared base stream, one after another.
				bw.Write(_themes.Count);
				foreach (EditableTheme theme in _themes)
					theme.Save(bw.BaseStream);
			}
			finally
			{
				// Closing the writer also closes the underlying FileStream.
				bw.Close();
			}
		}

		/// <summary>
		/// Saves the specified theme to an xml file.
		/// </summary>
		public void SaveThemeToXml(EditableTheme theme, string fileName)
		{
			// The descriptors let ShouldSerializeValue decide whether each optional theme property
			// is written.
			PropertyDescriptorCollection themeProperties = TypeDescriptor.GetProperties(theme);

			XmlDocument document = new XmlDocument();

			XmlElement root = document.CreateElement("Theme");
			document.AppendChild(root);

			// Every value below is written through this context into the new document.
			XmlSerializationContext context = new XmlSerializationContext(new Schedule(), document);

			context.WriteString(theme.Name, "Name", root);
			context.WriteEnum(theme.BaseTheme, "BaseTheme", root);
			
			context.WriteEnum(theme.View, "View", root);
			// An optional value is written only when ShouldSerializeValue says it should be, and
			// LoadThemeFromXml sets it only when the element is present.
			if (themeProperties.Find("ControlAppearance", false).ShouldSerializeValue(theme))
				context.WriteEnum(theme.ControlAppearance, "ControlAppearance", root);

			// Every settings object gets its own child element, even when none of its properties
			// end up written.
			XmlElement element = context.AddChildElement("ControlStyle", root);
			SaveProperties(theme.ControlStyle, element, context);

			element = context.AddChildElement("ListViewSettings", root);
			SaveProperties(theme.ListViewSettings, element, context);

			element = context.AddChildElement("ItemSettings", root);
			SaveProperties(theme.ItemSettings, element, context);

			element = context.AddChildElement("MonthRangeSettings", root);
			SaveProperties(theme.MonthRangeSettings, element, context);

			element = context.AddChildElement("MonthSettings", root);
			SaveProperties(theme.MonthSettings, element, context);

			element = context.AddChildElement("ResourceViewSettings", root);
			SaveProperties(theme.ResourceViewSettings, element, context);

			// The three selection flags are enums and are each written only when
			// ShouldSerializeValue says so.
			if (themeProperties.Find("SelectionAllowMultiple", false).ShouldSerializeValue(theme))
				context.WriteEnum(theme.SelectionAllowMultiple, "SelectionAllowMultiple", root);
			if (themeProperties.Find("SelectionEnabled", false).ShouldSerializeValue(theme))
				context.WriteEnum(theme.SelectionEnabled, "SelectionEnabled", root);
			if (themeProperties.Find("SelectionContinuous", false).ShouldSerializeValue(theme))
				context.WriteEnum(theme.SelectionContinuous, "SelectionContinuous", root);
			// The selected elements style is saved as a nested element of its own, not as a single
			// value.
			if (themeProperties.Find("SelectionSelectedElementsStyle", false).ShouldSerializeValue(theme))
				SaveProperties(theme.SelectionSelectedElementsStyle,
					context.AddChildElement("SelectionSelectedElementsStyle", root), context);
			if (themeProperties.Find("SelectionStyle", false).ShouldSerializeValue(theme))
				context.WriteEnum(theme.SelectionStyle, "SelectionStyle", root);

			element = context.AddChildElement("TimetableSettings", root);
			SaveProperties(theme.TimetableSettings, element, context);

			element = context.AddChildElement("WeekRangeSettings", root);
			SaveProperties(theme.WeekRangeSettings, element, context);

			// References is written after all property elements, but LoadThemeFromXml reads it
			// before any of them.
			element = context.AddChildElement("References", root);
			context.WriteBrushes(element);
			context.WriteImages(element);

			// Writes the document to the given path, overwriting an existing file.
			document.Save(fileName);
		}

		/// <summary>
		/// Saves information from the specified object's properties to the specified xml element.
		/// </summary>
		private void SaveProperties(
            object obj,
            XmlElement element,
            XmlSerializationContext context)
		{
			// Style, CellSettings and TimelineSettings values become child elements saved
			// recursively; every other property is written only if it should be serialized, is
			// writable and has one of the listed types.
			foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(obj))
			{
				// These properties should not be serialized:
				if (pd.Name == "Dates") continue;

				// These nested types are handled before the ShouldSerializeValue and IsReadOnly
				// checks, so a read-only nested object is still saved through its own properties.
				if ((pd.PropertyType == typeof(Style)) ||
					(pd.PropertyType == typeof(CellSettings)) ||
					(pd.PropertyType == typeof(TimelineSettings)))
				{
					XmlElement childElement = context.AddChildElement(pd.Name, element);
					SaveProperties(pd.GetValue(obj), childElement, context);
				}
				else
				{
					// skip properties whose values should not be serialized
                    if (!pd.ShouldSerializeValue(obj))
						continue;
					// Read-only values are left out because LoadProperties could not set them
					// back.
					if (pd.IsReadOnly)
						continue;

					// The type must match exactly, so a property of a type not listed, such as
					// bool or double, is not written; a TimeSpan is stored as its tick count, so
					// 30 minutes becomes 18000000000.
					if (pd.PropertyType == typeof(Color))
						context.WriteColor((Color) pd.GetValue(obj), pd.Name, element);
					else
						if (pd.PropertyType == typeof(MindFusion.Drawing.Brush))
							context.WriteBrush((MindFusion.Drawing.Brush) pd.GetValue(obj), pd.Name, element);
						else
							if (pd.PropertyType == typeof(string))
								context.WriteString((string) pd.GetValue(obj), pd.Name, element);
							else
								if (pd.PropertyType.IsEnum)
									context.WriteEnum(pd.GetValue(obj), pd.Name, element);
								else
									if (pd.PropertyType == typeof(int))
										context.WriteInt((int) pd.GetValue(obj), pd.Name, element);
									else
										if (pd.PropertyType == typeof(Font))
											context.WriteFont((Font) pd.GetValue(obj), pd.Name, element);
										else
											if (pd.PropertyType == typeof(Image))
												context.WriteImage((Image) pd.GetValue(obj), pd.Name, element);
											else
												if (pd.PropertyType == typeof(TimeSpan))
													context.WriteLong(((TimeSpan) pd.GetValue(obj)).Ticks, pd.Name, element);
												else
													if (pd.PropertyType == typeof(float))
														context.WriteFloat((float) pd.GetValue(obj), pd.Name, element);
				}
			}
		}

		/// <summary>
		/// Loads the specified theme from an xml file.
		/// </summary>
		public void LoadThemeFromXml(EditableTheme theme, string fileName)
		{
            PropertyDescriptorCollection themeProperties = TypeDescriptor.GetProperties(theme);

			XmlDocument document = new XmlDocument();
			document.Load(fileName);
			XmlSerializationContext context = new XmlSerializationContext(null, document);

			// Expects the document element to be Theme, as written by SaveThemeToXml.
			XmlElement root = document.SelectSingleNode("Theme") as XmlElement;
			XmlElement references = root.SelectSingleNode("References") as XmlElement;
			// Brushes and images are read here, before any property, which is the reverse of the
			// order in which they were written.
			context.ReadBrushes(references);
			context.ReadImages(references);

			// Name, BaseTheme and View are read without a presence check, matching SaveThemeToXml,
			// which always writes them.
			theme.Name = context.ReadString("Name", root);
			theme.BaseTheme = (ThemeType) context.ReadEnum("BaseTheme", root);
			
			theme.View = (CalendarView) context.ReadEnum("View", root);
			// When the element is absent, the theme keeps its current ControlAppearance.
			if (root.SelectSingleNode("ControlAppearance") != null)
				theme.ControlAppearance = (ControlAppearance) context.ReadEnum("ControlAppearance", root);

			// If a settings element is absent, LoadProperties returns and the object keeps its
			// values.
			XmlElement element = root.SelectSingleNode("ControlStyle") as XmlElement;
			LoadProperties(theme.ControlStyle, element, context);

			element = root.SelectSingleNode("ListViewSettings") as XmlElement;
			LoadProperties(theme.ListViewSettings, element, context);

			element = root.SelectSingleNode("ItemSettings") as XmlElement;
			LoadProperties(theme.ItemSettings, element, context);

			element = root.SelectSingleNode("MonthRangeSettings") as XmlElement;
			LoadProperties(theme.MonthRangeSettings, element, context);

			element = root.SelectSingleNode("MonthSettings") as XmlElement;
			LoadProperties(theme.MonthSettings, element, context);

			element = root.SelectSingleNode("ResourceViewSettings") as XmlElement;
			LoadProperties(theme.ResourceViewSettings, element, context);

			if (root.SelectSingleNode("SelectionAllowMultiple") != null)
				theme.SelectionAllowMultiple = (State) context.ReadEnum("SelectionAllowMultiple", root);
			if (root.SelectSingleNode("SelectionEnabled") != null)
				theme.SelectionEnabled = (State) context.ReadEnum("SelectionEnabled", root);
			if (root.SelectSingleNode("SelectionContinuous") != null)
				theme.SelectionContinuous = (State) context.ReadEnum("SelectionContinuous", root);
			// Reset to a new Style first, so properties missing from the file take Style's
			// defaults rather than the theme's earlier values.
			theme.SelectionSelectedElementsStyle = new Style();
			if (root.SelectSingleNode("SelectionSelectedElementsStyle") != null)
				LoadProperties(theme.SelectionSelectedElementsStyle,
                    root.SelectSingleNode("SelectionSelectedElementsStyle") as XmlElement, context);
			if (root.SelectSingleNode("SelectionStyle") != null)
				theme.SelectionStyle = (SelectionStyle) context.ReadEnum("SelectionStyle", root);

			element = root.SelectSingleNode("TimetableSettings") as XmlElement;
			LoadProperties(theme.TimetableSettings, element, context);

			element = root.SelectSingleNode("WeekRangeSettings") as XmlElement;
			LoadProperties(theme.WeekRangeSettings, element, context);
		}

		/// <summary>
		/// Loads information from the specified element to the specified object.
		/// </summary>
		private void LoadProperties(
			object obj, 
			XmlElement element, 
			XmlSerializationContext context)
		{
			// A missing element leaves the object unchanged.
			if (element == null)
				return;

            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(obj);
			foreach (PropertyDescriptor pd in properties)
			{
                // Only properties with a child element of the same name are set; the nested types
                // are loaded into the existing object returned by GetValue, which is not replaced.
                if (element.SelectSingleNode(pd.Name) != null)
                {
                    // Uses the same exact-type dispatch as SaveProperties; a TimeSpan is rebuilt
                    // from its stored tick count.
                    if (pd.PropertyType == typeof(Color))
                        pd.SetValue(obj, context.ReadColor(pd.Name, element));
                    else
                        if (pd.PropertyType == typeof(MindFusion.Drawing.Brush))
                            pd.SetValue(obj, context.ReadBrush(pd.Name, element));
                        else
                            if (pd.PropertyType == typeof(string))
                                pd.SetValue(obj, context.ReadString(pd.Name, element));
                            else
                                if (pd.PropertyType.IsEnum)
                                    pd.SetValue(obj, context.ReadEnum(pd.Name, element));
                                else
                                    if (pd.PropertyType == typeof(int))
                                        pd.SetValue(obj, context.ReadInt(pd.Name, element));
                                    else
                                        if (pd.PropertyType == typeof(Font))
                                            pd.SetValue(obj, context.ReadFont(pd.Name, element));
                                        else
                                            if (pd.PropertyType == typeof(Image))
                                                pd.SetValue(obj, context.ReadImage(pd.Name, element));
                                            else
                                                if (pd.PropertyType == typeof(TimeSpan))
                                                    pd.SetValue(obj, new TimeSpan(context.ReadLong(pd.Name, element)));
                                                else
                                                    if (pd.PropertyType == typeof(float))
                                                        pd.SetValue(obj, context.ReadFloat(pd.Name, element));
                                                    else 
                                                        if ((pd.PropertyType == typeof(MindFusion.Scheduling.Style)) ||
                                                            (pd.PropertyType == typeof(CellSettings)) ||
                                                            (pd.PropertyType == typeof(TimelineSettings)))
                                                            LoadProperties(pd.GetValue(obj),
                                                                 element.SelectSingleNode(pd.Name) as XmlElement, context);
                }
			}
		}

		/// <summary>
		/// Loads the themes in this theme pack from its associated file.
		/// </summary>
		public void Load(string fileName)
		{
			// Checked before anything is cleared, so a missing file leaves the pack as it was.
			if (!File.Exists(fileName))
				throw new Exception("The file does not exist.");

			// The list is cleared before reading, so a failure partway leaves it partly filled and
			// the options partly overwritten.
			_themes.Clear();

			BinaryReader br = new BinaryReader(new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read));
			try
			{
				// A newer version returns at once: the list stays empty, and the options and
				// _fileName are unchanged; the finally block still closes the reader.
				int version = br.ReadInt32();
				if (version > Version)
					return;

				_options.CodeProviderType = (CodeProviderType) br.ReadInt32();
				_options.CommonReference = br.ReadString();
				_options.Namespace = br.ReadString();
				_options.OutputFile = br.ReadString();
				_options.PlannerReference = br.ReadString();

				int count = br.ReadInt32();

				for (int i = 0; i < count; i++)
				{
					EditableTheme theme = new EditableTheme();
					// Themes are read one after another from the shared stream, so each theme's
					// Load must use up exactly the bytes its Save wrote.
					theme.Load(br.BaseStream);
					_themes.Add(theme);
				}
			}
			finally
			{
				br.Close();
			}
			
			// Set only after a full read; an exception escapes before this line.
			_fileName = fileName;
		}

		/// <summary>
		/// Determines whether the specified theme exists in this theme pack.
		/// </summary>
		/// <param name="name">The name of the theme.</param>
		public bool ContainsTheme(string name)
		{
			// Uses an exact, case-sensitive string comparison.
			foreach (EditableTheme theme in _themes)
			{
				if (theme.Name == name)
					return true;
			}

			return false;
		}

		/// <summary>
		/// Gets the theme with the specified name from this theme pack.
		/// </summary>
		/// <param name="name">The name of the theme.</param>
		public EditableTheme GetTheme(string name)
		{
			// Returns the first theme with the name, or null when none matches.
			foreach (EditableTheme theme in _themes)
			{
				if (theme.Name == name)
					return theme;
			}

			return null;
		}

		/// <summary>
		/// Generates a theme name that is unique in this theme pack.
		/// </summary>
		public string GenerateThemeName()
		{
			// Tries theme0, theme1 and so on and returns the first unused name: with theme0 and
			// theme1 present it returns theme2, and with only theme1 present it returns theme0.
			int count = 0;
			while (ContainsTheme("theme" + count))
				++count;

			return "theme" + count;
		}

		/// <summary>
		/// Checks if the name of a theme is valid and unique in the theme pack.
		/// </summary>
		/// <param name="newName">The new name of the theme.</param>
		/// <param name="oldName">The old name of the theme.</param>
		public bool CheckThemeName(string newName, string oldName)
		{
			// An unchanged name is accepted without the other checks.
			if (newName == oldName)
				return true;
			
			// check if the specified name is a name of a built-in theme
			PropertyInfo[] themeProperties = typeof(Theme).GetProperties();
			// A name is rejected if it equals any Theme property with a public static getter;
			// GetGetMethod(false) returns null for a property without a public getter, so such a
			// property never rejects a name.
			foreach (PropertyInfo prop in themeProperties)
			{
				bool isStatic = false;
				MethodInfo getter = prop.GetGetMethod(false);
				if (getter != null)
					isStatic = getter.IsStatic;

				if (isStatic)
				{
					if (newName == prop.Name)
						return false;
				}
			}

			// check if the specified name already exists in the theme pack
			foreach (EditableTheme theme in _themes)
			{
				// The theme being renamed is skipped, so its own current name does not count as a
				// clash.
				if (theme.Name == oldName)
					continue;
				if (theme.Name == newName)
					return false;
            }

			// A name that passes the built-in and uniqueness checks must still be a valid
			// identifier.
			return Utilities.CheckIdentifier(newName);
		}

		/// <summary>
		/// Gets or sets the associated file of the theme pack.
		/// </summary>
		public string FileName
		{
			get { return _fileName; }
			set { _fileName = value; }
		}

		/// <summary>
		/// Gets the collection of themes in this theme pack.
		/// </summary>
		public ArrayList Themes
		{
			// Returns the live list, so themes added or removed through it are what Save writes.
			get { return _themes; }
		}

		/// <summary>
		/// Gets the source code options of the theme pack.
		/// </summary>
		public SourceCodeOptions Options
		{
			get { return _options; }
		}
	}
}
