// Stand-in for the calendar library's Calendar control. It is no renderer: it holds the settings
// and the schedule, fills its area with the current view's style and lists the items' headers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Globalization;
using System.Windows.Forms;
using MindFusion.Common.WinForms;

namespace MindFusion.Scheduling.WinForms
{
    public enum ThemeType { None, Light, Dark }

    public enum CalendarView { SingleMonth, MonthRange, WeekRange, Timetable, List, ResourceView }

    public enum ControlAppearance { Classic, Flat }

    public enum State { Disabled, Enabled }

    public enum SelectionStyle { Frame, Fill }

    public enum GroupType { None, GroupByContacts }

    /// <summary>
    /// A calendar control showing a schedule in one of several views.
    /// </summary>
    public class Calendar : Control, ISupportInitialize
    {
        private Theme _settings = new Theme();
        private ThemeType _theme;
        private CalendarView _currentView;
        private TextRenderingHint _textRendering;
        private DateTimeFormatInfo _dateTimeFormat;
        private readonly Selection _selection = new Selection();
        private readonly Timer _repaintTimer = new Timer();

        public Calendar()
        {
            DoubleBuffered = true;
            Theme = ThemeType.None;
            // Settings objects do not report their changes, so the preview repaints itself.
            _repaintTimer.Interval = 500;
            _repaintTimer.Tick += (sender, e) => Invalidate();
            _repaintTimer.Start();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _repaintTimer.Dispose();
            base.Dispose(disposing);
        }

        public ThemeType Theme
        {
            get { return _theme; }
            set
            {
                // The named built-in theme's settings replace the current ones.
                _theme = value;
                _settings = value == ThemeType.Light ? WinForms.Theme.Light :
                    value == ThemeType.Dark ? WinForms.Theme.Dark : new Theme();
                ControlAppearance = _settings.ControlAppearance;
                _selection.AllowMultiple = _settings.SelectionAllowMultiple;
                _selection.Enabled = _settings.SelectionEnabled;
                _selection.Continuous = _settings.SelectionContinuous;
                _selection.SelectedElementsStyle = _settings.SelectionSelectedElementsStyle;
                _selection.Style = _settings.SelectionStyle;
                Invalidate();
            }
        }

        public CalendarView CurrentView
        {
            get { return _currentView; }
            set { _currentView = value; Invalidate(); }
        }

        public TextRenderingHint TextRendering
        {
            get { return _textRendering; }
            set { _textRendering = value; Invalidate(); }
        }

        public ControlAppearance ControlAppearance { get; set; }

        [Browsable(false)]
        public DateTime CurrentTime { get; set; }

        [Browsable(false)]
        public DateTime Date { get; set; }

        [Browsable(false)]
        public DateTime EndDate { get; set; }

        /// <summary>
        /// Null stands for the current culture's format.
        /// </summary>
        [Browsable(false)]
        public DateTimeFormatInfo DateTimeFormat
        {
            get { return _dateTimeFormat ?? CultureInfo.CurrentCulture.DateTimeFormat; }
            set { _dateTimeFormat = value; }
        }

        [Browsable(false)]
        public Schedule Schedule { get; } = new Schedule();

        [Browsable(false)]
        public List<Contact> Contacts { get; } = new List<Contact>();

        [Browsable(false)]
        public GroupType GroupType { get; set; }

        [Browsable(false)]
        public List<Item> ItemSelection { get; } = new List<Item>();

        public Selection Selection
        {
            get { return _selection; }
        }

        public ControlStyle ControlStyle { get { return _settings.ControlStyle; } }
        public ListViewSettings ListViewSettings { get { return _settings.ListViewSettings; } }
        public ItemSettings ItemSettings { get { return _settings.ItemSettings; } }
        public MonthRangeSettings MonthRangeSettings { get { return _settings.MonthRangeSettings; } }
        public MonthSettings MonthSettings { get { return _settings.MonthSettings; } }
        public ResourceViewSettings ResourceViewSettings { get { return _settings.ResourceViewSettings; } }
        public TimetableSettings TimetableSettings { get { return _settings.TimetableSettings; } }
        public WeekRangeSettings WeekRangeSettings { get { return _settings.WeekRangeSettings; } }

        /// <summary>
        /// Fills the client area with the current view style's solid brush colour, or BackColor
        /// when that brush is not a SolidBrush, then lists each item's HeaderText down the left
        /// edge. Unlike the library's Calendar, it draws no view layout, dates, cells or item
        /// boxes.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Style style = CurrentViewStyle();
            MindFusion.Drawing.SolidBrush fill = style.Brush as MindFusion.Drawing.SolidBrush;
            using (System.Drawing.Brush back = new System.Drawing.SolidBrush(fill != null ? fill.Color : BackColor))
                e.Graphics.FillRectangle(back, ClientRectangle);

            e.Graphics.TextRenderingHint = _textRendering;
            float y = 4;
            Font font = style.Font ?? Font;
            using (System.Drawing.Brush text = new System.Drawing.SolidBrush(style.TextColor))
            {
                foreach (Item item in Schedule.Items)
                {
                    e.Graphics.DrawString(item.HeaderText, font, text, 4, y);
                    y += font.GetHeight(e.Graphics) + 2;
                }
            }
            base.OnPaint(e);
        }

        private Style CurrentViewStyle()
        {
            switch (_currentView)
            {
                case CalendarView.MonthRange: return MonthRangeSettings.Style;
                case CalendarView.WeekRange: return WeekRangeSettings.Style;
                case CalendarView.Timetable: return TimetableSettings.Style;
                case CalendarView.List: return ListViewSettings.Style;
                case CalendarView.ResourceView: return ResourceViewSettings.Style;
                default: return MonthSettings.Style;
            }
        }
    }

    /// <summary>
    /// The calendar's time selection and how it is drawn.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Selection
    {
        private readonly List<KeyValuePair<DateTime, DateTime>> _ranges = new List<KeyValuePair<DateTime, DateTime>>();

        public void Add(DateTime start, DateTime end)
        {
            _ranges.Add(new KeyValuePair<DateTime, DateTime>(start, end));
        }

        public State AllowMultiple { get; set; }
        public State Enabled { get; set; }
        public State Continuous { get; set; }
        public Style SelectedElementsStyle { get; set; }
        public SelectionStyle Style { get; set; }
    }
}
