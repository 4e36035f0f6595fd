using System.Linq;
using MindFusion.Drawing;
using MindFusion.Scheduling;

namespace MindFusion.Scheduling.WinForms.Tools.ThemeEditor
{
	/// <summary>
	/// Editable schedule theme, used by the theme editor
	/// </summary>
	public partial class EditableTheme
	{
		/// <summary>
		/// Obtains the settings from a theme
		/// </summary>
		public void Obtain(Theme theme)
		{
			_controlAppearance = theme.ControlAppearance;
#if !Html
			_controlStyle.ButtonBorderColor = theme.ControlStyle.ButtonBorderColor;
			if (theme.ControlStyle.ButtonFillBrush != null)
				_controlStyle.ButtonFillBrush = theme.ControlStyle.ButtonFillBrush.Clone() as MindFusion.Drawing.Brush;
			else
				_controlStyle.ButtonFillBrush = null;
			if (theme.ControlStyle.ButtonFillBrushDown != null)
				_controlStyle.ButtonFillBrushDown = theme.ControlStyle.ButtonFillBrushDown.Clone() as MindFusion.Drawing.Brush;
			else
				_controlStyle.ButtonFillBrushDown = null;
			if (theme.ControlStyle.ButtonFillBrushOver != null)
				_controlStyle.ButtonFillBrushOver = theme.ControlStyle.ButtonFillBrushOver.Clone() as MindFusion.Drawing.Brush;
			else
				_controlStyle.ButtonFillBrushOver = null;
			if (theme.ControlStyle.HScrollBarBackBrush != null)
				_controlStyle.HScrollBarBackBrush = theme.ControlStyle.HScrollBarBackBrush.Clone() as MindFusion.Drawing.Brush;
			else
				_controlStyle.HScrollBarBackBrush = null;
			if (theme.ControlStyle.HScrollBarBackBrushDark != null)
				_controlStyle.HScrollBarBackBrushDark = theme.ControlStyle.HScrollBarBackBrushDark.Clone() as MindFusion.Drawing.Brush;
			else
				_controlStyle.HScrollBarBackBrushDark = null;
			_controlStyle.HScrollBarBorderColor = theme.ControlStyle.HScrollBarBorderColor;
			if (theme.ControlStyle.HScrollBarFillBrush != null)
				_controlStyle.HScrollBarFillBrush = theme.ControlStyle.HScrollBarFillBrush.Clone() as MindFusion.Drawing.Brush;
			else
				_controlStyle.HScrollBarFillBrush = null;
			if (theme.ControlStyle.HScrollBarFillBrushDown != null)
				_controlStyle.HScrollBarFillBrushDown = theme.ControlStyle.HScrollBarFillBrushDown.Clone() as MindFusion.Drawing.Brush;
			else
				_controlStyle.HScrollBarFillBrushDown = null;
			if (theme.ControlStyle.HScrollBarFillBrushOver != null)
				_controlStyle.HScrollBarFillBrushOver = theme.ControlStyle.HScrollBarFillBrushOver.Clone() as MindFusion.Drawing.Brush;
			else
				_controlStyle.HScrollBarFillBrushOver = null;
			if (theme.ControlStyle.VScrollBarBackBrush != null)
				_controlStyle.VScrollBarBackBrush = theme.ControlStyle.VScrollBarBackBrush.Clone() as MindFusion.Drawing.Brush;
			else
				_controlStyle.VScrollBarBackBrush = null;
			if (theme.ControlStyle.VScrollBarBackBrushDark != null)
				_controlStyle.VScrollBarBackBrushDark = theme.ControlStyle.VScrollBarBackBrushDark.Clone() as MindFusion.Drawing.Brush;
			else
				_controlStyle.VScrollBarBackBrushDark = null;
			_controlStyle.VScrollBarBorderColor = theme.ControlStyle.VScrollBarBorderColor;
			if (theme.ControlStyle.VScrollBarFillBrush != null)
				_controlStyle.VScrollBarFillBrush = theme.ControlStyle.VScrollBarFillBrush.Clone() as MindFusion.Drawing.Brush;
			else
				_controlStyle.VScrollBarFillBrush = null;
			if (theme.ControlStyle.VScrollBarFillBrushDown != null)
				_controlStyle.VScrollBarFillBrushDown = theme.ControlStyle.VScrollBarFillBrushDown.Clone() as MindFusion.Drawing.Brush;
			else
				_controlStyle.VScrollBarFillBrushDown = null;
			if (theme.ControlStyle.VScrollBarFillBrushOver != null)
				_controlStyle.VScrollBarFillBrushOver = theme.ControlStyle.VScrollBarFillBrushOver.Clone() as MindFusion.Drawing.Brush;
			else
				_controlStyle.VScrollBarFillBrushOver = null;
			_controlStyle.VScrollBarWidth = theme.ControlStyle.VScrollBarWidth;
			_controlStyle.HScrollBarHeight = theme.ControlStyle.HScrollBarHeight;
#endif
			_listViewSettings.ContentsMargin = theme.ListViewSettings.ContentsMargin;
			_listViewSettings.CellSettings.FirstDayOfMonthFormat = theme.ListViewSettings.CellSettings.FirstDayOfMonthFormat;
			_listViewSettings.CellSettings.FirstDayOfYearFormat = theme.ListViewSettings.CellSettings.FirstDayOfYearFormat;
			_listViewSettings.CellSettings.GeneralFormat = theme.ListViewSettings.CellSettings.GeneralFormat;
			_listViewSettings.CellSettings.HeaderPosition = theme.ListViewSettings.CellSettings.HeaderPosition;
			_listViewSettings.CellSettings.HeaderSize = theme.ListViewSettings.CellSettings.HeaderSize;
			_listViewSettings.CellSettings.Margin = theme.ListViewSettings.CellSettings.Margin;
			_listViewSettings.CellSettings.RotateHeader = theme.ListViewSettings.CellSettings.RotateHeader;
			_listViewSettings.CellSettings.ShowToday = theme.ListViewSettings.CellSettings.ShowToday;
			_listViewSettings.CellSettings.Style = theme.ListViewSettings.CellSettings.Style.Clone() as MindFusion.Scheduling.Style;
			_listViewSettings.CellSettings.TodayColor = theme.ListViewSettings.CellSettings.TodayColor;
			_listViewSettings.CellSettings.TodayFillColor = theme.ListViewSettings.CellSettings.TodayFillColor;
			_listViewSettings.CellSpacing = theme.ListViewSettings.CellSpacing;
			if (theme.ListViewSettings.EvenWeeksBrush != null)
				_listViewSettings.EvenWeeksBrush = theme.ListViewSettings.EvenWeeksBrush.Clone() as MindFusion.Drawing.Brush;
			else
				_listViewSettings.EvenWeeksBrush = null;
			_listViewSettings.GroupHeaderSize = theme.ListViewSettings.GroupHeaderSize;
			_listViewSettings.GroupHeaderStyle = theme.ListViewSettings.GroupHeaderStyle.Clone() as MindFusion.Scheduling.Style;
			_listViewSettings.HeaderShadowColor = theme.ListViewSettings.HeaderShadowColor;
			_listViewSettings.HeaderShadowOffset = theme.ListViewSettings.HeaderShadowOffset;
			_listViewSettings.HeaderShadowStyle = theme.ListViewSettings.HeaderShadowStyle;
			_listViewSettings.HeaderSize = theme.ListViewSettings.HeaderSize;
			_listViewSettings.HeaderStyle = theme.ListViewSettings.HeaderStyle;
			if (theme.ListViewSettings.OddWeeksBrush != null)
				_listViewSettings.OddWeeksBrush = theme.ListViewSettings.OddWeeksBrush.Clone() as MindFusion.Drawing.Brush;
			else
				_listViewSettings.OddWeeksBrush = null;
			_listViewSettings.Orientation = theme.ListViewSettings.Orientation;
			_listViewSettings.RotateHeaderTexts = theme.ListViewSettings.RotateHeaderTexts;
			_listViewSettings.RotateGroupHeaderTexts = theme.ListViewSettings.RotateGroupHeaderTexts;
			_listViewSettings.ShowGroupHeader = theme.ListViewSettings.ShowGroupHeader;
			_listViewSettings.Style = theme.ListViewSettings.Style.Clone() as MindFusion.Scheduling.Style;
			_listViewSettings.TitleFormat = theme.ListViewSettings.TitleFormat;
			_listViewSettings.VisibleColumns = theme.ListViewSettings.VisibleColumns;
			_listViewSettings.VisibleCells = theme.ListViewSettings.VisibleCells;

			_listViewSettings.CellUnits = theme.ListViewSettings.CellUnits;
			_listViewSettings.SubHeaderSize = theme.ListViewSettings.SubHeaderSize;
			_listViewSettings.ItemOrientation = theme.ListViewSettings.ItemOrientation;
			_listViewSettings.SubTitleFormat = theme.ListViewSettings.SubTitleFormat;
			_listViewSettings.SnapUnit = theme.ListViewSettings.SnapUnit;
			_listViewSettings.EnableSnapping = theme.ListViewSettings.EnableSnapping;
			_listViewSettings.FreeDrag = theme.ListViewSettings.FreeDrag;
			_listViewSettings.EnableVirtualItemSpace = theme.ListViewSettings.EnableVirtualItemSpace;
			_listViewSettings.ShowNavigationButtons = theme.ListViewSettings.ShowNavigationButtons;
			_listViewSettings.EnableMilestoneMode = theme.ListViewSettings.EnableMilestoneMode;
			_listViewSettings.TotalLaneCount = theme.ListViewSettings.TotalLaneCount;
			_listViewSettings.ScrollStep = theme.ListViewSettings.ScrollStep;
			_listViewSettings.SubHeaderDivisions = theme.ListViewSettings.SubHeaderDivisions;
			_listViewSettings.NumberOfCells = theme.ListViewSettings.NumberOfCells;

			_itemSettings.CapIncompleteSegments = theme.ItemSettings.CapIncompleteSegments;
			_itemSettings.EnableDefaultRendering = theme.ItemSettings.EnableDefaultRendering;
			_itemSettings.HeaderSize = theme.ItemSettings.HeaderSize;
			_itemSettings.ItemsVisible = theme.ItemSettings.ItemsVisible;
			_itemSettings.MoveBandSize = theme.ItemSettings.MoveBandSize;
			_itemSettings.Padding = theme.ItemSettings.Padding;
			_itemSettings.PointedItemStyle = theme.ItemSettings.PointedItemStyle.Clone() as MindFusion.Scheduling.Style;
			_itemSettings.PointedSelectedItemStyle = theme.ItemSettings.PointedSelectedItemStyle.Clone() as MindFusion.Scheduling.Style;
			_itemSettings.ResizeBandSize = theme.ItemSettings.ResizeBandSize;
			_itemSettings.ScaleClocks = theme.ItemSettings.ScaleClocks;
			_itemSettings.SelectedItemStyle = theme.ItemSettings.SelectedItemStyle.Clone() as MindFusion.Scheduling.Style;
			_itemSettings.ShadowColor = theme.ItemSettings.ShadowColor;
			_itemSettings.ShadowOffset = theme.ItemSettings.ShadowOffset;
			_itemSettings.ShadowStyle = theme.ItemSettings.ShadowStyle;
			_itemSettings.ShowClocks = theme.ItemSettings.ShowClocks;
			_itemSettings.ShowContinuationArrows = theme.ItemSettings.ShowContinuationArrows;
			_itemSettings.ShowMoreItemsCue = theme.ItemSettings.ShowMoreItemsCue;
			_itemSettings.ShowRecurrenceExceptionIcons = theme.ItemSettings.ShowRecurrenceExceptionIcons;
			_itemSettings.ShowRecurrenceIcons = theme.ItemSettings.ShowRecurrenceIcons;
			_itemSettings.ShowReminderIcons = theme.ItemSettings.ShowReminderIcons;
			_itemSettings.Size = theme.ItemSettings.Size;
			_itemSettings.Spacing = theme.ItemSettings.Spacing;
			_itemSettings.Style = theme.ItemSettings.Style.Clone() as MindFusion.Scheduling.Style;
			_itemSettings.UseExtendedStyles = theme.ItemSettings.UseExtendedStyles;
			_itemSettings.UseStyledText = theme.ItemSettings.UseStyledText;
			_itemSettings.PaddingLeft = theme.ItemSettings.PaddingLeft;
			_itemSettings.PaddingTop = theme.ItemSettings.PaddingTop;
			_itemSettings.PaddingRight = theme.ItemSettings.PaddingRight;
			_itemSettings.PaddingBottom = theme.ItemSettings.PaddingBottom;

			_monthRangeSettings.ContentsMargin = theme.MonthRangeSettings.ContentsMargin;
			_monthRangeSettings.HeaderHeight = theme.MonthRangeSettings.HeaderHeight;
			_monthRangeSettings.HeaderShadowColor = theme.MonthRangeSettings.HeaderShadowColor;
			_monthRangeSettings.HeaderShadowOffset = theme.MonthRangeSettings.HeaderShadowOffset;
			_monthRangeSettings.HeaderShadowStyle = theme.MonthRangeSettings.HeaderShadowStyle;
			_monthRangeSettings.HeaderSpacing = theme.MonthRangeSettings.HeaderSpacing;
			_monthRangeSettings.HeaderStyle = theme.MonthRangeSettings.HeaderStyle;
			_monthRangeSettings.Margin = theme.MonthRangeSettings.Margin;
			_monthRangeSettings.MonthSpacing = theme.MonthRangeSettings.MonthSpacing;
			_monthRangeSettings.MonthsPerRow = theme.MonthRangeSettings.MonthsPerRow;
			_monthRangeSettings.NumberOfMonths = theme.MonthRangeSettings.NumberOfMonths;
			_monthRangeSettings.ScrollInterval = theme.MonthRangeSettings.ScrollInterval;
			_monthRangeSettings.Style = theme.MonthRangeSettings.Style.Clone() as MindFusion.Scheduling.Style;
			_monthRangeSettings.TitleFormat = theme.MonthRangeSettings.TitleFormat;
			_monthRangeSettings.TitleSeparator = theme.MonthRangeSettings.TitleSeparator;
			_monthRangeSettings.VisibleRows = theme.MonthRangeSettings.VisibleRows;

			_monthSettings.ContentsMargin = theme.MonthSettings.ContentsMargin;
			_monthSettings.DayOfWeekFormat = theme.MonthSettings.DayOfWeekFormat;
			_monthSettings.DaySettings.FirstDayOfMonthFormat = theme.MonthSettings.DaySettings.FirstDayOfMonthFormat;
			_monthSettings.DaySettings.FirstDayOfYearFormat = theme.MonthSettings.DaySettings.FirstDayOfYearFormat;
			_monthSettings.DaySettings.GeneralFormat = theme.MonthSettings.DaySettings.GeneralFormat;
			_monthSettings.DaySettings.HeaderPosition = theme.MonthSettings.DaySettings.HeaderPosition;
			_monthSettings.DaySettings.HeaderSize = theme.MonthSettings.DaySettings.HeaderSize;
			_monthSettings.DaySettings.Margin = theme.MonthSettings.DaySettings.Margin;
			_monthSettings.DaySettings.RotateHeader = theme.MonthSettings.DaySettings.RotateHeader;
			_monthSettings.DaySettings.ShowToday = theme.MonthSettings.DaySettings.ShowToday;
			_monthSettings.DaySettings.Style = theme.MonthSettings.DaySettings.Style.Clone() as MindFusion.Scheduling.Style;
			_monthSettings.DaySettings.TodayColor = theme.MonthSettings.DaySettings.TodayColor;
			_monthSettings.DaySettings.TodayFillColor = theme.MonthSettings.DaySettings.TodayFillColor;
			_monthSettings.DaySpacing = theme.MonthSettings.DaySpacing;
			_monthSettings.HeaderShadowColor = theme.MonthSettings.HeaderShadowColor;
			_monthSettings.HeaderShadowOffset = theme.MonthSettings.HeaderShadowOffset;
			_monthSettings.HeaderShadowStyle = theme.MonthSettings.HeaderShadowStyle;
			_monthSettings.HeaderSpacing = theme.MonthSettings.HeaderSpacing;
			_monthSettings.HeaderStyle = theme.MonthSettings.HeaderStyle;
			_monthSettings.LeadingWeekCount = theme.MonthSettings.LeadingWeekCount;
			_monthSettings.MainHeaderHeight = theme.MonthSettings.MainHeaderHeight;
			_monthSettings.Margin = theme.MonthSettings.Margin;
			_monthSettings.PaddingDaysStyle = theme.MonthSettings.PaddingDaysStyle.Clone() as MindFusion.Scheduling.Style;
			_monthSettings.RotateWeekHeaderTexts = theme.MonthSettings.RotateWeekHeaderTexts;
			_monthSettings.ShowDayOfWeek = theme.MonthSettings.ShowDayOfWeek;
			_monthSettings.ShowPaddingDays = theme.MonthSettings.ShowPaddingDays;
			_monthSettings.Style = theme.MonthSettings.Style.Clone() as MindFusion.Scheduling.Style;
			_monthSettings.SubHeaderHeight = theme.MonthSettings.SubHeaderHeight;
			_monthSettings.TitleFormat = theme.MonthSettings.TitleFormat;
			_monthSettings.TrailingWeekCount = theme.MonthSettings.TrailingWeekCount;
			_monthSettings.WeekHeaderFormat = theme.MonthSettings.WeekHeaderFormat;
			_monthSettings.WeekHeaderStyle = theme.MonthSettings.WeekHeaderStyle;
			_monthSettings.WeekNumbersHeaderWidth = theme.MonthSettings.WeekNumbersHeaderWidth;
			_monthSettings.CellLayout = theme.MonthSettings.CellLayout;
			_monthSettings.HideTrailingWeeks = theme.MonthSettings.HideTrailingWeeks;
			_monthSettings.ShowPaddingItems = theme.MonthSettings.ShowPaddingItems;
			_monthSettings.FilterWeekends = theme.MonthSettings.FilterWeekends;

			_resourceViewSettings.BottomTimelineSettings.Format = theme.ResourceViewSettings.BottomTimelineSettings.Format;
			_resourceViewSettings.BottomTimelineSettings.ShowTicks = theme.ResourceViewSettings.BottomTimelineSettings.ShowTicks;
			_resourceViewSettings.BottomTimelineSettings.Size = theme.ResourceViewSettings.BottomTimelineSettings.Size;
			_resourceViewSettings.BottomTimelineSettings.SpanCellCount = theme.ResourceViewSettings.BottomTimelineSettings.SpanCellCount;
			_resourceViewSettings.BottomTimelineSettings.SpanTexts = theme.ResourceViewSettings.BottomTimelineSettings.SpanTexts;
			_resourceViewSettings.BottomTimelineSettings.Style = theme.ResourceViewSettings.BottomTimelineSettings.Style.Clone() as MindFusion.Scheduling.Style;
			_resourceViewSettings.BottomTimelineSettings.TickSize = theme.ResourceViewSettings.BottomTimelineSettings.TickSize;
			_resourceViewSettings.BottomTimelineSettings.Unit = theme.ResourceViewSettings.BottomTimelineSettings.Unit;
			_resourceViewSettings.BottomTimelineSettings.UnitCount = theme.ResourceViewSettings.BottomTimelineSettings.UnitCount;
			_resourceViewSettings.BottomTimelineSettings.ShowCurrentTime = theme.ResourceViewSettings.BottomTimelineSettings.ShowCurrentTime;
			_resourceViewSettings.BottomTimelineSettings.NowColor = theme.ResourceViewSettings.BottomTimelineSettings.NowColor;
			_resourceViewSettings.BottomTimelineSettings.NowFillColor = theme.ResourceViewSettings.BottomTimelineSettings.NowFillColor;
			_resourceViewSettings.ExpandableRows = theme.ResourceViewSettings.ExpandableRows;
			_resourceViewSettings.ExpandActiveItemOn = theme.ResourceViewSettings.ExpandActiveItemOn;
			_resourceViewSettings.GridStyle = theme.ResourceViewSettings.GridStyle;
			_resourceViewSettings.GroupRowHeader = theme.ResourceViewSettings.GroupRowHeader;
			_resourceViewSettings.HeaderShadowColor = theme.ResourceViewSettings.HeaderShadowColor;
			_resourceViewSettings.HeaderShadowOffset = theme.ResourceViewSettings.HeaderShadowOffset;
			_resourceViewSettings.HeaderShadowStyle = theme.ResourceViewSettings.HeaderShadowStyle;
			_resourceViewSettings.HeaderSpacing = theme.ResourceViewSettings.HeaderSpacing;
			_resourceViewSettings.HiddenDays = theme.ResourceViewSettings.HiddenDays;
			_resourceViewSettings.InnerGridStyle = theme.ResourceViewSettings.InnerGridStyle;
			_resourceViewSettings.LaneSize = theme.ResourceViewSettings.LaneSize;
			_resourceViewSettings.MiddleTimelineSettings.Format = theme.ResourceViewSettings.MiddleTimelineSettings.Format;
			_resourceViewSettings.MiddleTimelineSettings.ShowTicks = theme.ResourceViewSettings.MiddleTimelineSettings.ShowTicks;
			_resourceViewSettings.MiddleTimelineSettings.Size = theme.ResourceViewSettings.MiddleTimelineSettings.Size;
			_resourceViewSettings.MiddleTimelineSettings.SpanCellCount = theme.ResourceViewSettings.MiddleTimelineSettings.SpanCellCount;
			_resourceViewSettings.MiddleTimelineSettings.SpanTexts = theme.ResourceViewSettings.MiddleTimelineSettings.SpanTexts;
			_resourceViewSettings.MiddleTimelineSettings.Style = theme.ResourceViewSettings.MiddleTimelineSettings.Style.Clone() as MindFusion.Scheduling.Style;
			_resourceViewSettings.MiddleTimelineSettings.TickSize = theme.ResourceViewSettings.MiddleTimelineSettings.TickSize;
			_resourceViewSettings.MiddleTimelineSettings.Unit = theme.ResourceViewSettings.MiddleTimelineSettings.Unit;
			_resourceViewSettings.MiddleTimelineSettings.UnitCount = theme.ResourceViewSettings.MiddleTimelineSettings.UnitCount;
			_resourceViewSettings.MiddleTimelineSettings.ShowCurrentTime = theme.ResourceViewSettings.MiddleTimelineSettings.ShowCurrentTime;
			_resourceViewSettings.MiddleTimelineSettings.NowColor = theme.ResourceViewSettings.MiddleTimelineSettings.NowColor;
			_resourceViewSettings.MiddleTimelineSettings.NowFillColor = theme.ResourceViewSettings.MiddleTimelineSettings.NowFillColor;
			_resourceViewSettings.MinItemSize = theme.ResourceViewSettings.MinItemSize;
			_resourceViewSettings.MinResourceLength = theme.ResourceViewSettings.MinResourceLength;
			_resourceViewSettings.MinRowSize = theme.ResourceViewSettings.MinRowSize;
			_resourceViewSettings.ResourceLengthMethod = theme.ResourceViewSettings.ResourceLengthMethod;
			_resourceViewSettings.ResourceResizeMethod = theme.ResourceViewSettings.ResourceResizeMethod;
			_resourceViewSettings.RowHeaderSize = theme.ResourceViewSettings.RowHeaderSize;
			_resourceViewSettings.ScrollStep = theme.ResourceViewSettings.ScrollStep;
			_resourceViewSettings.ShowPaddingDates = theme.ResourceViewSettings.ShowPaddingDates;
			_resourceViewSettings.ShowResourceDuration = theme.ResourceViewSettings.ShowResourceDuration;
			_resourceViewSettings.ShowSubTicks = theme.ResourceViewSettings.ShowSubTicks;
			_resourceViewSettings.SnapUnit = theme.ResourceViewSettings.SnapUnit;
			_resourceViewSettings.SnapUnitCount = theme.ResourceViewSettings.SnapUnitCount;
			_resourceViewSettings.Style = theme.ResourceViewSettings.Style.Clone() as MindFusion.Scheduling.Style;
			_resourceViewSettings.SubTickSize = theme.ResourceViewSettings.SubTickSize;
			_resourceViewSettings.Timelines = theme.ResourceViewSettings.Timelines;
			_resourceViewSettings.TimelineScale = theme.ResourceViewSettings.TimelineScale;
			_resourceViewSettings.TopTimelineSettings.Format = theme.ResourceViewSettings.TopTimelineSettings.Format;
			_resourceViewSettings.TopTimelineSettings.ShowTicks = theme.ResourceViewSettings.TopTimelineSettings.ShowTicks;
			_resourceViewSettings.TopTimelineSettings.Size = theme.ResourceViewSettings.TopTimelineSettings.Size;
			_resourceViewSettings.TopTimelineSettings.SpanCellCount = theme.ResourceViewSettings.TopTimelineSettings.SpanCellCount;
			_resourceViewSettings.TopTimelineSettings.SpanTexts = theme.ResourceViewSettings.TopTimelineSettings.SpanTexts;
			_resourceViewSettings.TopTimelineSettings.Style = theme.ResourceViewSettings.TopTimelineSettings.Style.Clone() as MindFusion.Scheduling.Style;
			_resourceViewSettings.TopTimelineSettings.TickSize = theme.ResourceViewSettings.TopTimelineSettings.TickSize;
			_resourceViewSettings.TopTimelineSettings.Unit = theme.ResourceViewSettings.TopTimelineSettings.Unit;
			_resourceViewSettings.TopTimelineSettings.UnitCount = theme.ResourceViewSettings.TopTimelineSettings.UnitCount;
			_resourceViewSettings.TopTimelineSettings.ShowCurrentTime = theme.ResourceViewSettings.TopTimelineSettings.ShowCurrentTime;
			_resourceViewSettings.TopTimelineSettings.NowColor = theme.ResourceViewSettings.TopTimelineSettings.NowColor;
			_resourceViewSettings.TopTimelineSettings.NowFillColor = theme.ResourceViewSettings.TopTimelineSettings.NowFillColor;
			_resourceViewSettings.ViewStyle = theme.ResourceViewSettings.ViewStyle;
			_resourceViewSettings.VisibleEndTime = theme.ResourceViewSettings.VisibleEndTime;
			_resourceViewSettings.VisibleRows = theme.ResourceViewSettings.VisibleRows;
			_resourceViewSettings.VisibleStartTime = theme.ResourceViewSettings.VisibleStartTime;
			_resourceViewSettings.WeekendStyle = theme.ResourceViewSettings.WeekendStyle.Clone() as MindFusion.Scheduling.Style;
			_resourceViewSettings.CellOffset = theme.ResourceViewSettings.CellOffset;
			_resourceViewSettings.MaxItemSize = theme.ResourceViewSettings.MaxItemSize;
			_resourceViewSettings.EnableRowTitleFormat = theme.ResourceViewSettings.EnableRowTitleFormat;
			_resourceViewSettings.AllowResizeRowHeaders = theme.ResourceViewSettings.AllowResizeRowHeaders;
			_resourceViewSettings.EnableCollisions = theme.ResourceViewSettings.EnableCollisions;
			_resourceViewSettings.RowTitleFormat = theme.ResourceViewSettings.RowTitleFormat;

			_selectionAllowMultiple = theme.SelectionAllowMultiple;
			_selectionEnabled = theme.SelectionEnabled;
			_selectionContinuous = theme.SelectionContinuous;
			_selectionStyle = theme.SelectionStyle;
			_selectionSelectedElementsStyle = theme.SelectionSelectedElementsStyle.Clone() as MindFusion.Scheduling.Style;

			_timetableSettings.AllowResizeColumns = theme.TimetableSettings.AllowResizeColumns;
			_timetableSettings.CellSize = theme.TimetableSettings.CellSize;
			_timetableSettings.CellStyle = theme.TimetableSettings.CellStyle.Clone() as MindFusion.Scheduling.Style;
			_timetableSettings.CellTime = theme.TimetableSettings.CellTime;
			_timetableSettings.ColumnBandSize = theme.TimetableSettings.ColumnBandSize;
			if (theme.TimetableSettings.DayHeaderBrush != null)
				_timetableSettings.DayHeaderBrush = theme.TimetableSettings.DayHeaderBrush.Clone() as MindFusion.Drawing.Brush;
			else
				_timetableSettings.DayHeaderBrush = null;
			_timetableSettings.DayHeaderMinSize = theme.TimetableSettings.DayHeaderMinSize;
			_timetableSettings.EnableAutoDayChange = theme.TimetableSettings.EnableAutoDayChange;
			_timetableSettings.EnableCollisions = theme.TimetableSettings.EnableCollisions;
			_timetableSettings.EnableDayItems = theme.TimetableSettings.EnableDayItems;
			_timetableSettings.EnableSnapping = theme.TimetableSettings.EnableSnapping;
			_timetableSettings.EndTime = theme.TimetableSettings.EndTime;
			_timetableSettings.ExpandActiveItemOn = theme.TimetableSettings.ExpandActiveItemOn;
			_timetableSettings.GeneralFormat = theme.TimetableSettings.GeneralFormat;
			_timetableSettings.GroupHours = theme.TimetableSettings.GroupHours;
			_timetableSettings.GroupHourCount = theme.TimetableSettings.GroupHourCount;
			_timetableSettings.HeaderDateFormat = theme.TimetableSettings.HeaderDateFormat;
			_timetableSettings.HeaderShadowColor = theme.TimetableSettings.HeaderShadowColor;
			_timetableSettings.HeaderShadowOffset = theme.TimetableSettings.HeaderShadowOffset;
			_timetableSettings.HeaderShadowStyle = theme.TimetableSettings.HeaderShadowStyle;
			_timetableSettings.ItemOffset = theme.TimetableSettings.ItemOffset;
			_timetableSettings.MainHeaderSize = theme.TimetableSettings.MainHeaderSize;
			_timetableSettings.MaxAllDayItems = theme.TimetableSettings.MaxAllDayItems;
			_timetableSettings.MinColumnSize = theme.TimetableSettings.MinColumnSize;
			_timetableSettings.MinItemSize = theme.TimetableSettings.MinItemSize;
			_timetableSettings.MinuteFormat = theme.TimetableSettings.MinuteFormat;
			_timetableSettings.NowColor = theme.TimetableSettings.NowColor;
			_timetableSettings.NowFillColor = theme.TimetableSettings.NowFillColor;
			_timetableSettings.Orientation = theme.TimetableSettings.Orientation;
			_timetableSettings.ReverseGrouping = theme.TimetableSettings.ReverseGrouping;
			_timetableSettings.RotateHeaderTexts = theme.TimetableSettings.RotateHeaderTexts;
			_timetableSettings.RotateTimelineTexts = theme.TimetableSettings.RotateTimelineTexts;
			_timetableSettings.ScrollStep = theme.TimetableSettings.ScrollStep;
			_timetableSettings.SecondTimelineOffset = theme.TimetableSettings.SecondTimelineOffset;
			_timetableSettings.SecondTimelineStyle = theme.TimetableSettings.SecondTimelineStyle;
			_timetableSettings.SelectWholeDayOnHeaderClick = theme.TimetableSettings.SelectWholeDayOnHeaderClick;
			_timetableSettings.ShowAM = theme.TimetableSettings.ShowAM;
			_timetableSettings.ShowCurrentTime = theme.TimetableSettings.ShowCurrentTime;
			_timetableSettings.ShowDayHeader = theme.TimetableSettings.ShowDayHeader;
			_timetableSettings.ShowItemSpans = theme.TimetableSettings.ShowItemSpans;
			_timetableSettings.ShowMinutesInHourHeaders = theme.TimetableSettings.ShowMinutesInHourHeaders;
			_timetableSettings.ShowMoreItemsCue = theme.TimetableSettings.ShowMoreItemsCue;
			_timetableSettings.ShowNavigationButtons = theme.TimetableSettings.ShowNavigationButtons;
			_timetableSettings.ShowPadding = theme.TimetableSettings.ShowPadding;
			_timetableSettings.ShowWorkTime = theme.TimetableSettings.ShowWorkTime;
			_timetableSettings.SnapInterval = theme.TimetableSettings.SnapInterval;
			_timetableSettings.StartTime = theme.TimetableSettings.StartTime;
			_timetableSettings.Style = theme.TimetableSettings.Style.Clone() as MindFusion.Scheduling.Style;
			_timetableSettings.SubHeaderSize = theme.TimetableSettings.SubHeaderSize;
			_timetableSettings.TimelineSize = theme.TimetableSettings.TimelineSize;
			_timetableSettings.TimelinePadding = theme.TimetableSettings.TimelinePadding;
			_timetableSettings.TimelineStyle = theme.TimetableSettings.TimelineStyle.Clone() as MindFusion.Scheduling.Style;
			_timetableSettings.TwelveHourFormat = theme.TimetableSettings.TwelveHourFormat;
			_timetableSettings.HourFormat = theme.TimetableSettings.HourFormat;
			_timetableSettings.UseZoom = theme.TimetableSettings.UseZoom;
			_timetableSettings.VisibleColumns = theme.TimetableSettings.VisibleColumns;
			_timetableSettings.WorkTimeCellStyle = theme.TimetableSettings.WorkTimeCellStyle.Clone() as MindFusion.Scheduling.Style;
			_timetableSettings.WorkTimeEndHour = theme.TimetableSettings.WorkTimeEndHour;
			_timetableSettings.WorkTimeStartHour = theme.TimetableSettings.WorkTimeStartHour;
			_timetableSettings.ZoomFactor = theme.TimetableSettings.ZoomFactor;

			if (theme.TimetableSettings.InfoHeaderBrush != null)
				_timetableSettings.InfoHeaderBrush = theme.TimetableSettings.InfoHeaderBrush.Clone() as MindFusion.Drawing.Brush;
			else
				_timetableSettings.InfoHeaderBrush = null;
			_timetableSettings.ShowInfoHeader = theme.TimetableSettings.ShowInfoHeader;
			_timetableSettings.InfoHeaderSize = theme.TimetableSettings.InfoHeaderSize;
			_timetableSettings.MaxItemSize = theme.TimetableSettings.MaxItemSize;
			_timetableSettings.EnableWorkOnWeekends = theme.TimetableSettings.EnableWorkOnWeekends;


			_weekRangeSettings.DayDistance = theme.WeekRangeSettings.DayDistance;
			_weekRangeSettings.DayNamesHeaderHeight = theme.WeekRangeSettings.DayNamesHeaderHeight;
			_weekRangeSettings.DayOfWeekFormat = theme.WeekRangeSettings.DayOfWeekFormat;
			_weekRangeSettings.DaySettings.FirstDayOfMonthFormat = theme.WeekRangeSettings.DaySettings.FirstDayOfMonthFormat;
			_weekRangeSettings.DaySettings.FirstDayOfYearFormat = theme.WeekRangeSettings.DaySettings.FirstDayOfYearFormat;
			_weekRangeSettings.DaySettings.GeneralFormat = theme.WeekRangeSettings.DaySettings.GeneralFormat;
			_weekRangeSettings.DaySettings.HeaderPosition = theme.WeekRangeSettings.DaySettings.HeaderPosition;
			_weekRangeSettings.DaySettings.HeaderSize = theme.WeekRangeSettings.DaySettings.HeaderSize;
			_weekRangeSettings.DaySettings.Margin = theme.WeekRangeSettings.DaySettings.Margin;
			_weekRangeSettings.DaySettings.RotateHeader = theme.WeekRangeSettings.DaySettings.RotateHeader;
			_weekRangeSettings.DaySettings.ShowToday = theme.WeekRangeSettings.DaySettings.ShowToday;
			_weekRangeSettings.DaySettings.Style = theme.WeekRangeSettings.DaySettings.Style.Clone() as MindFusion.Scheduling.Style;
			_weekRangeSettings.DaySettings.TodayColor = theme.WeekRangeSettings.DaySettings.TodayColor;
			_weekRangeSettings.DaySettings.TodayFillColor = theme.WeekRangeSettings.DaySettings.TodayFillColor;
			if (theme.WeekRangeSettings.EvenMonthsBrush != null)
				_weekRangeSettings.EvenMonthsBrush = theme.WeekRangeSettings.EvenMonthsBrush.Clone() as MindFusion.Drawing.Brush;
			else
				_weekRangeSettings.EvenMonthsBrush = null;
			_weekRangeSettings.GroupWeekends = theme.WeekRangeSettings.GroupWeekends;
			_weekRangeSettings.GroupWeekendsTitleSeparator = theme.WeekRangeSettings.GroupWeekendsTitleSeparator;
			_weekRangeSettings.HeaderShadowColor = theme.WeekRangeSettings.HeaderShadowColor;
			_weekRangeSettings.HeaderShadowOffset = theme.WeekRangeSettings.HeaderShadowOffset;
			_weekRangeSettings.HeaderShadowStyle = theme.WeekRangeSettings.HeaderShadowStyle;
			_weekRangeSettings.HeaderStyle = theme.WeekRangeSettings.HeaderStyle;
			_weekRangeSettings.Margin = theme.WeekRangeSettings.Margin;
			if (theme.WeekRangeSettings.OddMonthsBrush != null)
				_weekRangeSettings.OddMonthsBrush = theme.WeekRangeSettings.OddMonthsBrush.Clone() as MindFusion.Drawing.Brush;
			else
				_weekRangeSettings.OddMonthsBrush = null;
			_weekRangeSettings.ReferenceHeaderHeight = theme.WeekRangeSettings.ReferenceHeaderHeight;
			_weekRangeSettings.ShowDayOfWeek = theme.WeekRangeSettings.ShowDayOfWeek;
			_weekRangeSettings.Style = theme.WeekRangeSettings.Style.Clone() as MindFusion.Scheduling.Style;
			_weekRangeSettings.TimePeriodHeaderHeight = theme.WeekRangeSettings.TimePeriodHeaderHeight;
			_weekRangeSettings.TitleFormat = theme.WeekRangeSettings.TitleFormat;
			_weekRangeSettings.TitleSeparator = theme.WeekRangeSettings.TitleSeparator;
			_weekRangeSettings.ViewStyle = theme.WeekRangeSettings.ViewStyle;
			_weekRangeSettings.VisibleColumns = theme.WeekRangeSettings.VisibleColumns;
			_weekRangeSettings.VisibleRows = theme.WeekRangeSettings.VisibleRows;
		}
	}
}
