// Stand-in for the calendar library's view settings: only the members that the theme editor copies.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using Brush = MindFusion.Drawing.Brush;
using SolidBrush = MindFusion.Drawing.SolidBrush;

namespace MindFusion.Scheduling.WinForms
{
    /// <summary>
    /// In this stub, every size, flag, format and brush in this class and in the other settings
    /// classes starts at zero, false or null, and only the Style members start as a new Style. The
    /// library's settings start from their own default values instead.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ListViewSettings
    {
        public int ContentsMargin { get; set; }
        public CellSettings CellSettings { get; } = new CellSettings();
        public int CellSpacing { get; set; }
        public Brush EvenWeeksBrush { get; set; }
        public int GroupHeaderSize { get; set; }
        public Style GroupHeaderStyle { get; set; } = new Style();
        public Color HeaderShadowColor { get; set; }
        public int HeaderShadowOffset { get; set; }
        public ShadowStyle HeaderShadowStyle { get; set; }
        public int HeaderSize { get; set; }
        public HeaderStyle HeaderStyle { get; set; }
        public Brush OddWeeksBrush { get; set; }
        public Orientation Orientation { get; set; }
        public bool RotateHeaderTexts { get; set; }
        public bool RotateGroupHeaderTexts { get; set; }
        public bool ShowGroupHeader { get; set; }
        public Style Style { get; set; } = new Style();
        public string TitleFormat { get; set; }
        public int VisibleColumns { get; set; }
        public int VisibleCells { get; set; }
        public TimeUnit CellUnits { get; set; }
        public int SubHeaderSize { get; set; }
        public Orientation ItemOrientation { get; set; }
        public string SubTitleFormat { get; set; }
        public TimeUnit SnapUnit { get; set; }
        public bool EnableSnapping { get; set; }
        public bool FreeDrag { get; set; }
        public bool EnableVirtualItemSpace { get; set; }
        public bool ShowNavigationButtons { get; set; }
        public bool EnableMilestoneMode { get; set; }
        public int TotalLaneCount { get; set; }
        public int ScrollStep { get; set; }
        public int SubHeaderDivisions { get; set; }
        public int NumberOfCells { get; set; }
    }

    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class CellSettings
    {
        public string FirstDayOfMonthFormat { get; set; }
        public string FirstDayOfYearFormat { get; set; }
        public string GeneralFormat { get; set; }
        public Position HeaderPosition { get; set; }
        public int HeaderSize { get; set; }
        public int Margin { get; set; }
        public bool RotateHeader { get; set; }
        public bool ShowToday { get; set; }
        public Style Style { get; set; } = new Style();
        public Color TodayColor { get; set; }
        public Color TodayFillColor { get; set; }
    }

    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ItemSettings
    {
        public bool CapIncompleteSegments { get; set; }
        public bool EnableDefaultRendering { get; set; }
        public int HeaderSize { get; set; }
        public bool ItemsVisible { get; set; }
        public int MoveBandSize { get; set; }
        public int Padding { get; set; }
        public Style PointedItemStyle { get; set; } = new Style();
        public Style PointedSelectedItemStyle { get; set; } = new Style();
        public int ResizeBandSize { get; set; }
        public bool ScaleClocks { get; set; }
        public Style SelectedItemStyle { get; set; } = new Style();
        public Color ShadowColor { get; set; }
        public int ShadowOffset { get; set; }
        public ShadowStyle ShadowStyle { get; set; }
        public bool ShowClocks { get; set; }
        public bool ShowContinuationArrows { get; set; }
        public bool ShowMoreItemsCue { get; set; }
        public bool ShowRecurrenceExceptionIcons { get; set; }
        public bool ShowRecurrenceIcons { get; set; }
        public bool ShowReminderIcons { get; set; }
        public int Size { get; set; }
        public int Spacing { get; set; }
        public Style Style { get; set; } = new Style();
        public bool UseExtendedStyles { get; set; }
        public bool UseStyledText { get; set; }
        public int PaddingLeft { get; set; }
        public int PaddingTop { get; set; }
        public int PaddingRight { get; set; }
        public int PaddingBottom { get; set; }
    }

    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class MonthRangeSettings
    {
        public int ContentsMargin { get; set; }
        public int HeaderHeight { get; set; }
        public Color HeaderShadowColor { get; set; }
        public int HeaderShadowOffset { get; set; }
        public ShadowStyle HeaderShadowStyle { get; set; }
        public int HeaderSpacing { get; set; }
        public HeaderStyle HeaderStyle { get; set; }
        public int Margin { get; set; }
        public int MonthSpacing { get; set; }
        public int MonthsPerRow { get; set; }
        public int NumberOfMonths { get; set; }
        public int ScrollInterval { get; set; }
        public Style Style { get; set; } = new Style();
        public string TitleFormat { get; set; }
        public string TitleSeparator { get; set; }
        public int VisibleRows { get; set; }
    }

    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class MonthSettings
    {
        public int ContentsMargin { get; set; }
        public string DayOfWeekFormat { get; set; }
        public CellSettings DaySettings { get; } = new CellSettings();
        public int DaySpacing { get; set; }
        public Color HeaderShadowColor { get; set; }
        public int HeaderShadowOffset { get; set; }
        public ShadowStyle HeaderShadowStyle { get; set; }
        public int HeaderSpacing { get; set; }
        public HeaderStyle HeaderStyle { get; set; }
        public int LeadingWeekCount { get; set; }
        public int MainHeaderHeight { get; set; }
        public int Margin { get; set; }
        public Style PaddingDaysStyle { get; set; } = new Style();
        public bool RotateWeekHeaderTexts { get; set; }
        public bool ShowDayOfWeek { get; set; }
        public bool ShowPaddingDays { get; set; }
        public Style Style { get; set; } = new Style();
        public int SubHeaderHeight { get; set; }
        public string TitleFormat { get; set; }
        public int TrailingWeekCount { get; set; }
        public string WeekHeaderFormat { get; set; }
        public HeaderStyle WeekHeaderStyle { get; set; }
        public int WeekNumbersHeaderWidth { get; set; }
        public CellLayout CellLayout { get; set; }
        public bool HideTrailingWeeks { get; set; }
        public bool ShowPaddingItems { get; set; }
        public bool FilterWeekends { get; set; }
    }

    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ResourceViewSettings
    {
        public TimelineSettings BottomTimelineSettings { get; } = new TimelineSettings();
        public bool ExpandableRows { get; set; }
        public ExpandMode ExpandActiveItemOn { get; set; }
        public DashStyle GridStyle { get; set; }
        public bool GroupRowHeader { get; set; }
        public Color HeaderShadowColor { get; set; }
        public int HeaderShadowOffset { get; set; }
        public ShadowStyle HeaderShadowStyle { get; set; }
        public int HeaderSpacing { get; set; }
        public Days HiddenDays { get; set; }
        public DashStyle InnerGridStyle { get; set; }
        public int LaneSize { get; set; }
        public TimelineSettings MiddleTimelineSettings { get; } = new TimelineSettings();
        public int MinItemSize { get; set; }
        public int MinResourceLength { get; set; }
        public int MinRowSize { get; set; }
        public LengthMethod ResourceLengthMethod { get; set; }
        public ResizeMethod ResourceResizeMethod { get; set; }
        public int RowHeaderSize { get; set; }
        public int ScrollStep { get; set; }
        public bool ShowPaddingDates { get; set; }
        public bool ShowResourceDuration { get; set; }
        public bool ShowSubTicks { get; set; }
        public TimeUnit SnapUnit { get; set; }
        public int SnapUnitCount { get; set; }
        public Style Style { get; set; } = new Style();
        public int SubTickSize { get; set; }
        public int Timelines { get; set; }
        public float TimelineScale { get; set; }
        public TimelineSettings TopTimelineSettings { get; } = new TimelineSettings();
        public ViewStyle ViewStyle { get; set; }
        public TimeSpan VisibleEndTime { get; set; }
        public int VisibleRows { get; set; }
        public TimeSpan VisibleStartTime { get; set; }
        public Style WeekendStyle { get; set; } = new Style();
        public int CellOffset { get; set; }
        public int MaxItemSize { get; set; }
        public bool EnableRowTitleFormat { get; set; }
        public bool AllowResizeRowHeaders { get; set; }
        public bool EnableCollisions { get; set; }
        public string RowTitleFormat { get; set; }
    }

    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TimelineSettings
    {
        public string Format { get; set; }
        public bool ShowTicks { get; set; }
        public int Size { get; set; }
        public int SpanCellCount { get; set; }
        public bool SpanTexts { get; set; }
        public Style Style { get; set; } = new Style();
        public int TickSize { get; set; }
        public TimeUnit Unit { get; set; }
        public int UnitCount { get; set; }
        public bool ShowCurrentTime { get; set; }
        public Color NowColor { get; set; }
        public Color NowFillColor { get; set; }
    }

    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TimetableSettings
    {
        public bool AllowResizeColumns { get; set; }
        public int CellSize { get; set; }
        public Style CellStyle { get; set; } = new Style();
        public TimeSpan CellTime { get; set; }
        public int ColumnBandSize { get; set; }
        public Brush DayHeaderBrush { get; set; }
        public int DayHeaderMinSize { get; set; }
        public bool EnableAutoDayChange { get; set; }
        public bool EnableCollisions { get; set; }
        public bool EnableDayItems { get; set; }
        public bool EnableSnapping { get; set; }
        public TimeSpan EndTime { get; set; }
        public ExpandMode ExpandActiveItemOn { get; set; }
        public string GeneralFormat { get; set; }
        public bool GroupHours { get; set; }
        public int GroupHourCount { get; set; }
        public string HeaderDateFormat { get; set; }
        public Color HeaderShadowColor { get; set; }
        public int HeaderShadowOffset { get; set; }
        public ShadowStyle HeaderShadowStyle { get; set; }
        public int ItemOffset { get; set; }
        public int MainHeaderSize { get; set; }
        public int MaxAllDayItems { get; set; }
        public int MinColumnSize { get; set; }
        public int MinItemSize { get; set; }
        public string MinuteFormat { get; set; }
        public Color NowColor { get; set; }
        public Color NowFillColor { get; set; }
        public Orientation Orientation { get; set; }
        public bool ReverseGrouping { get; set; }
        public bool RotateHeaderTexts { get; set; }
        public bool RotateTimelineTexts { get; set; }
        public int ScrollStep { get; set; }
        public TimeSpan SecondTimelineOffset { get; set; }
        public HeaderStyle SecondTimelineStyle { get; set; }
        public bool SelectWholeDayOnHeaderClick { get; set; }
        public bool ShowAM { get; set; }
        public bool ShowCurrentTime { get; set; }
        public bool ShowDayHeader { get; set; }
        public bool ShowItemSpans { get; set; }
        public bool ShowMinutesInHourHeaders { get; set; }
        public bool ShowMoreItemsCue { get; set; }
        public bool ShowNavigationButtons { get; set; }
        public bool ShowPadding { get; set; }
        public bool ShowWorkTime { get; set; }
        public TimeSpan SnapInterval { get; set; }
        public TimeSpan StartTime { get; set; }
        public Style Style { get; set; } = new Style();
        public int SubHeaderSize { get; set; }
        public int TimelineSize { get; set; }
        public int TimelinePadding { get; set; }
        public Style TimelineStyle { get; set; } = new Style();
        public bool TwelveHourFormat { get; set; }
        public string HourFormat { get; set; }
        public bool UseZoom { get; set; }
        public int VisibleColumns { get; set; }
        public Style WorkTimeCellStyle { get; set; } = new Style();
        public int WorkTimeEndHour { get; set; }
        public int WorkTimeStartHour { get; set; }
        public float ZoomFactor { get; set; }
        public Brush InfoHeaderBrush { get; set; }
        public bool ShowInfoHeader { get; set; }
        public int InfoHeaderSize { get; set; }
        public int MaxItemSize { get; set; }
        public bool EnableWorkOnWeekends { get; set; }
    }

    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class WeekRangeSettings
    {
        public int DayDistance { get; set; }
        public int DayNamesHeaderHeight { get; set; }
        public string DayOfWeekFormat { get; set; }
        public CellSettings DaySettings { get; } = new CellSettings();
        public Brush EvenMonthsBrush { get; set; }
        public bool GroupWeekends { get; set; }
        public string GroupWeekendsTitleSeparator { get; set; }
        public Color HeaderShadowColor { get; set; }
        public int HeaderShadowOffset { get; set; }
        public ShadowStyle HeaderShadowStyle { get; set; }
        public HeaderStyle HeaderStyle { get; set; }
        public int Margin { get; set; }
        public Brush OddMonthsBrush { get; set; }
        public int ReferenceHeaderHeight { get; set; }
        public bool ShowDayOfWeek { get; set; }
        public Style Style { get; set; } = new Style();
        public int TimePeriodHeaderHeight { get; set; }
        public string TitleFormat { get; set; }
        public string TitleSeparator { get; set; }
        public ViewStyle ViewStyle { get; set; }
        public int VisibleColumns { get; set; }
        public int VisibleRows { get; set; }
    }
    public enum Position { Top, Bottom, Left, Right }

    public enum TimeUnit { Minute, Hour, Day, Week, Month, Year }

    public enum Orientation { Horizontal, Vertical }

    public enum ShadowStyle { None, Solid, Soft }

    public enum HeaderStyle { Standard, Flat, Raised }

    public enum ViewStyle { Standard, Lite }

    public enum CellLayout { Stacked, Compact }

    public enum ExpandMode { Never, Hover, Selection }

    public enum LengthMethod { Fixed, Fit, Stretch }

    public enum ResizeMethod { Individual, All }

    [Flags]
    public enum Days
    {
        None = 0,
        Monday = 1,
        Tuesday = 2,
        Wednesday = 4,
        Thursday = 8,
        Friday = 16,
        Saturday = 32,
        Sunday = 64,
    }
}

namespace MindFusion.Scheduling
{
    /// <summary>
    /// The fill, border, text colour and font of a part of the calendar.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Style
    {
        public Brush Brush { get; set; } = new SolidBrush(Color.White);
        public Color BorderColor { get; set; } = Color.Gray;
        public Color TextColor { get; set; } = Color.Black;
        public Font Font { get; set; }

        public object Clone()
        {
            Style style = (Style) MemberwiseClone();
            style.Brush = Brush == null ? null : Brush.Clone() as Brush;
            return style;
        }
    }
}
