/*
 * Presents a Calendar subclass to the property grid as a trimmed set of properties. ThemeCalendar
 * adds nothing to Calendar itself. Its TypeConverter attribute makes the grid ask
 * ThemeCalendarConverter for properties. The converter returns three synthetic entries first, for
 * base theme, current view and text rendering, and then ten settings groups taken from Calendar's
 * own descriptors. Each synthetic entry is a small descriptor class that reads and writes one
 * calendar property and raises a value-changed notification after each write.
 */
using System;
using System.ComponentModel;  
using System.Drawing.Text;

namespace MindFusion.Scheduling.WinForms.Tools.ThemeEditor
{
    /// <summary>
    /// Extends the Calendar type with a custom set of designer properties.
    /// </summary>
    [TypeConverter(typeof(ThemeCalendarConverter))]
    public sealed class ThemeCalendar : Calendar
    {
        /// <summary>
        /// Constructs an instance of the ThemeCalendar class.
        /// </summary>
        public ThemeCalendar()
            : base()
        {

        }
    }

     /// <summary>
    /// Provides all properties of the ThemeCalendar class.
    /// </summary>
    public class ThemeCalendarConverter : ExpandableObjectConverter
    {
        /// <summary>
        /// Indicates whether this converter provides properties in a GetProperties call.
        /// </summary>
        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            // Returning true makes the grid call GetProperties and expand the calendar, instead of
            // treating it as one opaque value.
            return true;
        }

        /// <summary>
        /// Returns a collection of properties for the type of array specified.
        /// </summary>
        public override PropertyDescriptorCollection GetProperties(
            ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            // Starting from the standard descriptors lets the listed Calendar properties keep
            // their own editors, converters and attributes.
            PropertyDescriptorCollection basePdc =
                base.GetProperties(context, value, attributes);

            // Only these Calendar properties are exposed. Any other Calendar property is absent
            // from the returned collection, so the grid does not show it.
            string[] propsToProcess = new string[] { 
                "ControlAppearance", 
                "ControlStyle",
                "ListViewSettings", 
                "ItemSettings",
                "MonthRangeSettings", 
                "MonthSettings",
                "ResourceViewSettings",
                "Selection",
                "TimetableSettings",                
                "WeekRangeSettings"
            };
                 
            // There is one slot per listed name plus one for each synthetic descriptor: 10 + 3 =
            // 13 entries. This size must change along with the list or the synthetic entries, or
            // the index writes below run past the end of the array.
            PropertyDescriptor[] propsArray = new PropertyDescriptor[propsToProcess.Length + 1 + 1 + 1];

            int index = 0;
            // The synthetic entries take the first three slots. Their parenthesized names are
            // display labels, not Calendar member names, so each descriptor maps its label to the
            // real property itself.
            propsArray[index++] = new BaseThemePropertyDescriptor(typeof(ThemeCalendar), "(BaseTheme)", typeof(ThemeType));
            propsArray[index++] = new ViewPropertyDescriptor(typeof(ThemeCalendar), "(View)", typeof(CalendarView));
            propsArray[index++] = new TextRenderingPropertyDescriptor(typeof(ThemeCalendar), "(TextRendering)", typeof(TextRenderingHint));

            // Each lookup is by exact property name in the base collection, and the entries keep
            // the order of the list above.
            foreach (string propertyName in propsToProcess)
                propsArray[index++] = basePdc[propertyName];

            return new PropertyDescriptorCollection(propsArray);
        }

        /// <summary>
        /// Describes the BaseTheme property of the ThemeCalendar class.
        /// </summary>
        private class BaseThemePropertyDescriptor
                    : TypeConverter.SimplePropertyDescriptor
        {
            public BaseThemePropertyDescriptor(
                    Type componentType, string name, Type propertyType)
                : base(componentType, name, propertyType)
            {
            }

            /// <summary>
            /// Falls back to ThemeType.None when the component is not a ThemeCalendar, so the grid
            /// still has a value to display.
            /// </summary>
            public override object GetValue(object component)
            {
                ThemeCalendar calendar = component as ThemeCalendar;
                if (calendar != null)
                    return calendar.Theme;
                return ThemeType.None;
            }

            /// <summary>
            /// Writes the chosen theme onto the calendar and then calls OnValueChanged, so
            /// listeners attached to this descriptor learn of the change.
            /// </summary>
            public override void SetValue(object component, object value)
            {
                ThemeCalendar calendar = component as ThemeCalendar;
                ThemeType type = (ThemeType)value;
                if (value == null)
                    type = ThemeType.None;
                if (calendar != null)
                    calendar.Theme = type;
                OnValueChanged(component, EventArgs.Empty);
            }

            /// <summary>
            /// Reports this entry to the grid as a design-time-only property.
            /// </summary>
            public override bool DesignTimeOnly
            {
                get
                {
                    return true;
                }
            }

            /// <summary>
            /// All three synthetic descriptors report this category, so they appear together in the
            /// grid's categorized view.
            /// </summary>
            public override String Category
            {
                get
                {
                    return "Appearance";
                }
            }
        }

        /// <summary>
        /// Describes the CurrentView property of the ThemeCalendar class.
        /// </summary>
        private class ViewPropertyDescriptor 
                    : TypeConverter.SimplePropertyDescriptor
        {
            public ViewPropertyDescriptor(
                    Type componentType, string name, Type propertyType)
                : base(componentType, name, propertyType)
            {
            }

            /// <summary>
            /// Falls back to CalendarView.MonthRange when the component is not a ThemeCalendar.
            /// </summary>
            public override object GetValue(object component)
            {
                ThemeCalendar calendar = component as ThemeCalendar;
                if (calendar != null)
                    return calendar.CurrentView;
                return CalendarView.MonthRange;
            }

            /// <summary>
            /// Follows the same write-then-notify pattern as the theme descriptor, applied to
            /// CurrentView.
            /// </summary>
            public override void SetValue(object component, object value)
            {
                ThemeCalendar calendar = component as ThemeCalendar;
                CalendarView view = (CalendarView)value;
                if (value == null)
                    view = CalendarView.MonthRange;
                if (calendar != null)
                    calendar.CurrentView = view;
                OnValueChanged(component, EventArgs.Empty);
            }

            public override bool DesignTimeOnly
            {
                get
                {
                    return true;
                }
            }

            public override String Category
            {
                get
                {
                    return "Appearance";
                }
            }
        }



        /// <summary>
        /// Describes the TextRendering property of the ThemeCalendar class.
        /// </summary>
        private class TextRenderingPropertyDescriptor : TypeConverter.SimplePropertyDescriptor
        {
            public TextRenderingPropertyDescriptor(
                    Type componentType, string name, Type propertyType)
                : base(componentType, name, propertyType)
            {
            }

            /// <summary>
            /// Falls back to TextRenderingHint.SystemDefault when the component is not a
            /// ThemeCalendar.
            /// </summary>
            public override object GetValue(object component)
            {
                ThemeCalendar calendar = component as ThemeCalendar;
                if (calendar != null)
                    return calendar.TextRendering;
                return TextRenderingHint.SystemDefault;
            }

            /// <summary>
            /// Follows the same write-then-notify pattern as the other two descriptors, applied to
            /// TextRendering.
            /// </summary>
            public override void SetValue(object component, object value)
            {
                ThemeCalendar calendar = component as ThemeCalendar;
                TextRenderingHint hint = (TextRenderingHint)value;
                if (value == null)
                    hint = TextRenderingHint.SystemDefault;
                if (calendar != null)
                    calendar.TextRendering = hint;
                OnValueChanged(component, EventArgs.Empty);
            }

            public override bool DesignTimeOnly
            {
                get
                {
                    return true;
                }
            }

            public override String Category
            {
                get
                {
                    return "Appearance";
                }
            }
        }
    }
}
