// Stand-in for the calendar library's themes and their defaults: only the members that the
// theme editor calls, with two built-in themes of its own.
using System.Drawing;
using MindFusion.Common.WinForms;
using SolidBrush = MindFusion.Drawing.SolidBrush;

namespace MindFusion.Scheduling.WinForms
{
    /// <summary>
    /// A set of settings that gives a calendar its look.
    /// </summary>
    public class Theme
    {
        public Theme()
        {
            SelectionSelectedElementsStyle = new Style();
        }

        /// <summary>
        /// A light built-in theme.
        /// </summary>
        public static Theme Light
        {
            get { return Create(Color.AliceBlue, Color.Navy); }
        }

        /// <summary>
        /// A dark built-in theme.
        /// </summary>
        public static Theme Dark
        {
            get { return Create(Color.DimGray, Color.WhiteSmoke); }
        }

        /// <summary>
        /// Only the seven top-level view and item Style objects get the fill and text colours.
        /// ControlStyle, the nested cell, header and timeline styles, and the selection settings
        /// keep their defaults, whereas the library's built-in themes style the whole control.
        /// </summary>
        private static Theme Create(Color back, Color text)
        {
            Theme theme = new Theme();
            foreach (Style style in new Style[] {
                theme.ListViewSettings.Style, theme.ItemSettings.Style, theme.MonthRangeSettings.Style,
                theme.MonthSettings.Style, theme.ResourceViewSettings.Style, theme.TimetableSettings.Style,
                theme.WeekRangeSettings.Style })
            {
                style.Brush = new SolidBrush(back);
                style.TextColor = text;
            }
            return theme;
        }

        public ControlAppearance ControlAppearance { get; set; }
        public State SelectionAllowMultiple { get; set; }
        public State SelectionEnabled { get; set; }
        public State SelectionContinuous { get; set; }
        public Style SelectionSelectedElementsStyle { get; set; }
        public SelectionStyle SelectionStyle { get; set; }

        public ControlStyle ControlStyle { get; } = new ControlStyle();
        public ListViewSettings ListViewSettings { get; } = new ListViewSettings();
        public ItemSettings ItemSettings { get; } = new ItemSettings();
        public MonthRangeSettings MonthRangeSettings { get; } = new MonthRangeSettings();
        public MonthSettings MonthSettings { get; } = new MonthSettings();
        public ResourceViewSettings ResourceViewSettings { get; } = new ResourceViewSettings();
        public TimetableSettings TimetableSettings { get; } = new TimetableSettings();
        public WeekRangeSettings WeekRangeSettings { get; } = new WeekRangeSettings();
    }
}

namespace MindFusion.Scheduling.WinForms.Print
{
    /// <summary>
    /// Creates settings objects holding the defaults.
    /// </summary>
    public class Exporter
    {
        public ControlStyle CreateControlStyle() { return new ControlStyle(); }
        public ListViewSettings CreateListViewSettings() { return new ListViewSettings(); }
        public ItemSettings CreateItemSettings() { return new ItemSettings(); }
        public MonthRangeSettings CreateMonthRangeSettings() { return new MonthRangeSettings(); }
        public MonthSettings CreateMonthSettings() { return new MonthSettings(); }
        public ResourceViewSettings CreateResourceViewSettings() { return new ResourceViewSettings(); }
        public TimetableSettings CreateTimetableSettings() { return new TimetableSettings(); }
        public WeekRangeSettings CreateWeekRangeSettings() { return new WeekRangeSettings(); }
    }
}
