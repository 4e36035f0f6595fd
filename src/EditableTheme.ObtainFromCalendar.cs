/*
 * Captures a Calendar's current appearance and behaviour settings into this editable theme's own
 * fields, so that they can be edited apart from the control. Obtain first records the calendar's
 * current view, base theme and control appearance. It then works through each settings group in a
 * fixed sequence (control style, list view, items, month range, month, resource view, selection,
 * timetable and week range), copying each listed property onto the matching field. Brushes are
 * cloned only when non-null, while Style objects are cloned with no null check. Every settings
 * field must already refer to an object, because Obtain sets properties on them and never creates
 * them.
 */
using MindFusion.Scheduling;
using MindFusion.Drawing;

namespace MindFusion.Scheduling.WinForms.Tools.ThemeEditor
{
	public partial class EditableTheme
	{
		/// <summary>
		/// Copies the given calendar's state into this theme. The argument is dereferenced on the
		/// first line, so a null calendar throws NullReferenceException before anything is written.
		/// Because assignments run strictly in sequence, an exception raised partway through leaves
		/// the earlier groups overwritten and the later ones still holding their previous values.
		/// An example is a Style being null when its Clone call runs. Calling Obtain again simply
		/// overwrites the same fields with fresh values.
		/// </summary>
		public void Obtain(Calendar calendar)
		{
			// These three values are stored exactly as the calendar returns them, with no Clone
			// call. The brushes and Style objects further down are the exception to this.
			_view = calendar.CurrentView;
			_baseTheme = calendar.Theme;
			_controlAppearance = calendar.ControlAppearance;

			// Colour and size properties in this group are plain assignments. Every brush goes
			// through the null-guarded clone used on the next line. _controlStyle must already be
			// non-null for any of these property sets to succeed.
			_controlStyle.ButtonBorderColor = calendar.ControlStyle.ButtonBorderColor;
			// When the calendar's brush is null the field becomes null; otherwise Clone is called
			// and its result is cast with as. The cast also yields null if Clone returns something
			// that is not a Brush. For example, a calendar with no ButtonFillBrush leaves
			// _controlStyle.ButtonFillBrush null instead of throwing.
			_controlStyle.ButtonFillBrush = calendar.ControlStyle.ButtonFillBrush == null ? null : calendar.ControlStyle.ButtonFillBrush.Clone() as Brush;
			_controlStyle.ButtonFillBrushDown = calendar.ControlStyle.ButtonFillBrushDown == null ? null : calendar.ControlStyle.ButtonFillBrushDown.Clone() as Brush;
			_controlStyle.ButtonFillBrushOver = calendar.ControlStyle.ButtonFillBrushOver == null ? null : calendar.ControlStyle.ButtonFillBrushOver.Clone() as Brush;
			// The horizontal scroll bar brushes (Back, BackDark, Fill, FillDown and FillOver) each
			// use the same null guard and clone. The border colour between them is assigned
			// directly.
			_controlStyle.HScrollBarBackBrush = calendar.ControlStyle.HScrollBarBackBrush == null ? null : calendar.ControlStyle.HScrollBarBackBrush.Clone() as Brush;
			_controlStyle.HScrollBarBackBrushDark = calendar.ControlStyle.HScrollBarBackBrushDark == null ? null : calendar.ControlStyle.HScrollBarBackBrushDark.Clone() as Brush;
			_controlStyle.HScrollBarBorderColor = calendar.ControlStyle.HScrollBarBorderColor;
			_controlStyle.HScrollBarFillBrush = calendar.ControlStyle.HScrollBarFillBrush == null ? null : calendar.ControlStyle.HScrollBarFillBrush.Clone() as Brush;
			_controlStyle.HScrollBarFillBrushDown = calendar.ControlStyle.HScrollBarFillBrushDown == null ? null : calendar.ControlStyle.HScrollBarFillBrushDown.Clone() as Brush;
			_controlStyle.HScrollBarFillBrushOver = calendar.ControlStyle.HScrollBarFillBrushOver == null ? null : calendar.ControlStyle.HScrollBarFillBrushOver.Clone() as Brush;
			// The vertical scroll bar repeats the horizontal scroll bar's set of brush, border and
			// clone steps property for property.
			_controlStyle.VScrollBarBackBrush = calendar.ControlStyle.VScrollBarBackBrush == null ? null : calendar.ControlStyle.VScrollBarBackBrush.Clone() as Brush;
			_controlStyle.VScrollBarBackBrushDark = calendar.ControlStyle.VScrollBarBackBrushDark == null ? null : calendar.ControlStyle.VScrollBarBackBrushDark.Clone() as Brush;
			_controlStyle.VScrollBarBorderColor = calendar.ControlStyle.VScrollBarBorderColor;
			_controlStyle.VScrollBarFillBrush = calendar.ControlStyle.VScrollBarFillBrush == null ? null : calendar.ControlStyle.VScrollBarFillBrush.Clone() as Brush;
			_controlStyle.VScrollBarFillBrushDown = calendar.ControlStyle.VScrollBarFillBrushDown == null ? null : calendar.ControlStyle.VScrollBarFillBrushDown.Clone() as Brush;
			_controlStyle.VScrollBarFillBrushOver = calendar.ControlStyle.VScrollBarFillBrushOver == null ? null : calendar.ControlStyle.VScrollBarFillBrushOver.Clone() as Brush;
			// Scroll bar thickness values are copied as plain numbers. No range check is made
			// here, so whatever width and height the calendar reports become the theme's values.
			_controlStyle.VScrollBarWidth = calendar.ControlStyle.VScrollBarWidth;
			_controlStyle.HScrollBarHeight = calendar.ControlStyle.HScrollBarHeight;

			// List view settings are copied in three runs. The first is the nested CellSettings
			// object. The second covers the list view's own layout, header and style properties.
			// The third covers cell units, snapping, navigation and lane options.
			// _listViewSettings.CellSettings must already be non-null, since its properties are
			// set directly.
			_listViewSettings.ContentsMargin = calendar.ListViewSettings.ContentsMargin;
			_listViewSettings.CellSettings.FirstDayOfMonthFormat = calendar.ListViewSettings.CellSettings.FirstDayOfMonthFormat;
			_listViewSettings.CellSettings.FirstDayOfYearFormat = calendar.ListViewSettings.CellSettings.FirstDayOfYearFormat;
			_listViewSettings.CellSettings.GeneralFormat = calendar.ListViewSettings.CellSettings.GeneralFormat;
			_listViewSettings.CellSettings.HeaderPosition = calendar.ListViewSettings.CellSettings.HeaderPosition;
			_listViewSettings.CellSettings.HeaderSize = calendar.ListViewSettings.CellSettings.HeaderSize;
			_listViewSettings.CellSettings.Margin = calendar.ListViewSettings.CellSettings.Margin;
			_listViewSettings.CellSettings.RotateHeader = calendar.ListViewSettings.CellSettings.RotateHeader;
			_listViewSettings.CellSettings.ShowToday = calendar.ListViewSettings.CellSettings.ShowToday;
			// Each Style is cloned without a null check, unlike the brushes. If the calendar's
			// CellSettings.Style were null, calling Clone on it would throw NullReferenceException
			// and end Obtain here. The result passes through as, so a Clone result that is not a
			// Scheduling.Style would be stored as null.
			_listViewSettings.CellSettings.Style = calendar.ListViewSettings.CellSettings.Style.Clone() as Scheduling.Style;
			_listViewSettings.CellSettings.TodayColor = calendar.ListViewSettings.CellSettings.TodayColor;
			_listViewSettings.CellSettings.TodayFillColor = calendar.ListViewSettings.CellSettings.TodayFillColor;

			_listViewSettings.CellSpacing = calendar.ListViewSettings.CellSpacing;
			// EvenWeeksBrush and OddWeeksBrush are optional in the source, so both use the null
			// guard. A calendar with neither brush set leaves both theme fields null.
			_listViewSettings.EvenWeeksBrush = calendar.ListViewSettings.EvenWeeksBrush == null ? null : calendar.ListViewSettings.EvenWeeksBrush.Clone() as Brush;
			_listViewSettings.GroupHeaderSize = calendar.ListViewSettings.GroupHeaderSize;
			// GroupHeaderStyle and Style are cloned. HeaderStyle, a few lines below, is assigned
			// as is with no Clone call, so the field receives whatever the calendar returns.
			_listViewSettings.GroupHeaderStyle = calendar.ListViewSettings.GroupHeaderStyle.Clone() as Scheduling.Style;
			_listViewSettings.HeaderShadowColor = calendar.ListViewSettings.HeaderShadowColor;
			_listViewSettings.HeaderShadowOffset = calendar.ListViewSettings.HeaderShadowOffset;
			_listViewSettings.HeaderShadowStyle = calendar.ListViewSettings.HeaderShadowStyle;
			_listViewSettings.HeaderSize = calendar.ListViewSettings.HeaderSize;
			_listViewSettings.HeaderStyle = calendar.ListViewSettings.HeaderStyle;
			_listViewSettings.OddWeeksBrush = calendar.ListViewSettings.OddWeeksBrush == null ? null : calendar.ListViewSettings.OddWeeksBrush.Clone() as Brush;
			// Orientation and the two header-rotation flags are copied independently. Nothing here
			// adjusts one to match another.
			_listViewSettings.Orientation = calendar.ListViewSettings.Orientation;
			_listViewSettings.RotateHeaderTexts = calendar.ListViewSettings.RotateHeaderTexts;
			_listViewSettings.RotateGroupHeaderTexts = calendar.ListViewSettings.RotateGroupHeaderTexts;
			_listViewSettings.ShowGroupHeader = calendar.ListViewSettings.ShowGroupHeader;
			_listViewSettings.Style = calendar.ListViewSettings.Style.Clone() as Scheduling.Style;
			_listViewSettings.TitleFormat = calendar.ListViewSettings.TitleFormat;
			// VisibleColumns and VisibleCells are taken as they stand, with no check that they
			// agree with NumberOfCells, which is copied later in this group.
			_listViewSettings.VisibleColumns = calendar.ListViewSettings.VisibleColumns;
			_listViewSettings.VisibleCells = calendar.ListViewSettings.VisibleCells;

			// This third run covers cell units, sub-headers, snapping, dragging, virtual space,
			// navigation, milestones, lanes and scrolling. All of these are plain assignments with
			// no cloning.
			_listViewSettings.CellUnits = calendar.ListViewSettings.CellUnits;
			_listViewSettings.SubHeaderSize = calendar.ListViewSettings.SubHeaderSize;
			_listViewSettings.ItemOrientation = calendar.ListViewSettings.ItemOrientation;
			_listViewSettings.SubTitleFormat = calendar.ListViewSettings.SubTitleFormat;
			_listViewSettings.SnapUnit = calendar.ListViewSettings.SnapUnit;
			_listViewSettings.EnableSnapping = calendar.ListViewSettings.EnableSnapping;
			_listViewSettings.FreeDrag = calendar.ListViewSettings.FreeDrag;
			_listViewSettings.EnableVirtualItemSpace = calendar.ListViewSettings.EnableVirtualItemSpace;
			_listViewSettings.ShowNavigationButtons = calendar.ListViewSettings.ShowNavigationButtons;
			_listViewSettings.EnableMilestoneMode = calendar.ListViewSettings.EnableMilestoneMode;
			_listViewSettings.TotalLaneCount = calendar.ListViewSettings.TotalLaneCount;
			_listViewSettings.ScrollStep = calendar.ListViewSettings.ScrollStep;
			_listViewSettings.SubHeaderDivisions = calendar.ListViewSettings.SubHeaderDivisions;
			// NumberOfCells closes the list view group. From here on, _listViewSettings reflects
			// the calendar only for the properties named in this group.
			_listViewSettings.NumberOfCells = calendar.ListViewSettings.NumberOfCells;

			// Item settings mix flags, sizes, shadow values and four Style objects. The Styles are
			// PointedItemStyle, PointedSelectedItemStyle, SelectedItemStyle and Style, and each
			// one is cloned without a null check.
			_itemSettings.CapIncompleteSegments = calendar.ItemSettings.CapIncompleteSegments;
			_itemSettings.EnableDefaultRendering = calendar.ItemSettings.EnableDefaultRendering;
			_itemSettings.HeaderSize = calendar.ItemSettings.HeaderSize;
			_itemSettings.ItemsVisible = calendar.ItemSettings.ItemsVisible;
			_itemSettings.MoveBandSize = calendar.ItemSettings.MoveBandSize;
			// The combined Padding is assigned here. The four per-side paddings are assigned at
			// the end of this group, after it, and the order written is the order the setters run.
			_itemSettings.Padding = calendar.ItemSettings.Padding;
			// The two pointed-item styles are cloned, so the theme keeps the clone rather than the
			// calendar's instance. A null style in the calendar would throw at this point.
			_itemSettings.PointedItemStyle = calendar.ItemSettings.PointedItemStyle.Clone() as Scheduling.Style;
			_itemSettings.PointedSelectedItemStyle = calendar.ItemSettings.PointedSelectedItemStyle.Clone() as Scheduling.Style;
			
			_itemSettings.ResizeBandSize = calendar.ItemSettings.ResizeBandSize;
			_itemSettings.ScaleClocks = calendar.ItemSettings.ScaleClocks;
			_itemSettings.SelectedItemStyle = calendar.ItemSettings.SelectedItemStyle.Clone() as Scheduling.Style;
			_itemSettings.ShadowColor = calendar.ItemSettings.ShadowColor;
			// ShadowColor, ShadowOffset and ShadowStyle are copied as a set of plain values, with
			// no cloning.
			_itemSettings.ShadowOffset = calendar.ItemSettings.ShadowOffset;
			_itemSettings.ShadowStyle = calendar.ItemSettings.ShadowStyle;
			// The display flags for clocks, continuation arrows, the more-items cue and the three
			// icon types are copied one for one.
			_itemSettings.ShowClocks = calendar.ItemSettings.ShowClocks;
			_itemSettings.ShowContinuationArrows = calendar.ItemSettings.ShowContinuationArrows;
			_itemSettings.ShowMoreItemsCue = calendar.ItemSettings.ShowMoreItemsCue;
			_itemSettings.ShowRecurrenceExceptionIcons = calendar.ItemSettings.ShowRecurrenceExceptionIcons;
			_itemSettings.ShowRecurrenceIcons = calendar.ItemSettings.ShowRecurrenceIcons;
			_itemSettings.ShowReminderIcons = calendar.ItemSettings.ShowReminderIcons;
			_itemSettings.Size = calendar.ItemSettings.Size;
			_itemSettings.Spacing = calendar.ItemSettings.Spacing;
			_itemSettings.Style = calendar.ItemSettings.Style.Clone() as Scheduling.Style;
			_itemSettings.UseExtendedStyles = calendar.ItemSettings.UseExtendedStyles;
			_itemSettings.UseStyledText = calendar.ItemSettings.UseStyledText;
			// The per-side paddings come after Padding, so these four assignments are the last
			// writes to item padding in Obtain.
			_itemSettings.PaddingLeft = calendar.ItemSettings.PaddingLeft;
			_itemSettings.PaddingTop = calendar.ItemSettings.PaddingTop;
			_itemSettings.PaddingRight = calendar.ItemSettings.PaddingRight;
			_itemSettings.PaddingBottom = calendar.ItemSettings.PaddingBottom;

			// Month range settings are mostly sizes, spacing and formats. Only Style is cloned,
			// while HeaderStyle is assigned directly.
			_monthRangeSettings.ContentsMargin = calendar.MonthRangeSettings.ContentsMargin;
			_monthRangeSettings.HeaderHeight = calendar.MonthRangeSettings.HeaderHeight;
			_monthRangeSettings.HeaderShadowColor = calendar.MonthRangeSettings.HeaderShadowColor;
			_monthRangeSettings.HeaderShadowOffset = calendar.MonthRangeSettings.HeaderShadowOffset;
			_monthRangeSettings.HeaderShadowStyle = calendar.MonthRangeSettings.HeaderShadowStyle;
			_monthRangeSettings.HeaderSpacing = calendar.MonthRangeSettings.HeaderSpacing;
			_monthRangeSettings.HeaderStyle = calendar.MonthRangeSettings.HeaderStyle;
			_monthRangeSettings.Margin = calendar.MonthRangeSettings.Margin;
			_monthRangeSettings.MonthSpacing = calendar.MonthRangeSettings.MonthSpacing;
			// MonthsPerRow, NumberOfMonths and VisibleRows are copied as separate values. Nothing
			// here checks that the month count fits the rows and columns, for example 12 months at
			// 4 per row with 3 visible rows.
			_monthRangeSettings.MonthsPerRow = calendar.MonthRangeSettings.MonthsPerRow;
			_monthRangeSettings.NumberOfMonths = calendar.MonthRangeSettings.NumberOfMonths;
			_monthRangeSettings.ScrollInterval = calendar.MonthRangeSettings.ScrollInterval;
			_monthRangeSettings.Style = calendar.MonthRangeSettings.Style.Clone() as Scheduling.Style;
			_monthRangeSettings.TitleFormat = calendar.MonthRangeSettings.TitleFormat;
			_monthRangeSettings.TitleSeparator = calendar.MonthRangeSettings.TitleSeparator;
            _monthRangeSettings.VisibleRows = calendar.MonthRangeSettings.VisibleRows;

			// Month settings contain a nested DaySettings object with the same property set used
			// for the list view's CellSettings and the week range's DaySettings. It is copied the
			// same way, with its Style cloned.
			_monthSettings.ContentsMargin = calendar.MonthSettings.ContentsMargin;
			_monthSettings.DayOfWeekFormat = calendar.MonthSettings.DayOfWeekFormat;
			_monthSettings.DaySettings.FirstDayOfMonthFormat = calendar.MonthSettings.DaySettings.FirstDayOfMonthFormat;
			_monthSettings.DaySettings.FirstDayOfYearFormat = calendar.MonthSettings.DaySettings.FirstDayOfYearFormat;
			_monthSettings.DaySettings.GeneralFormat = calendar.MonthSettings.DaySettings.GeneralFormat;
			_monthSettings.DaySettings.HeaderPosition = calendar.MonthSettings.DaySettings.HeaderPosition;
			_monthSettings.DaySettings.HeaderSize = calendar.MonthSettings.DaySettings.HeaderSize;
			_monthSettings.DaySettings.Margin = calendar.MonthSettings.DaySettings.Margin;
			_monthSettings.DaySettings.RotateHeader = calendar.MonthSettings.DaySettings.RotateHeader;
			_monthSettings.DaySettings.ShowToday = calendar.MonthSettings.DaySettings.ShowToday;
			_monthSettings.DaySettings.Style = calendar.MonthSettings.DaySettings.Style.Clone() as Scheduling.Style;
			_monthSettings.DaySettings.TodayColor = calendar.MonthSettings.DaySettings.TodayColor;
			_monthSettings.DaySettings.TodayFillColor = calendar.MonthSettings.DaySettings.TodayFillColor;
			_monthSettings.DaySpacing = calendar.MonthSettings.DaySpacing;
            _monthSettings.HeaderShadowColor = calendar.MonthSettings.HeaderShadowColor;
            _monthSettings.HeaderShadowOffset = calendar.MonthSettings.HeaderShadowOffset;
            _monthSettings.HeaderShadowStyle = calendar.MonthSettings.HeaderShadowStyle;
            _monthSettings.HeaderSpacing = calendar.MonthSettings.HeaderSpacing;
            _monthSettings.HeaderStyle = calendar.MonthSettings.HeaderStyle;
            // LeadingWeekCount and TrailingWeekCount are copied as plain numbers.
            // HideTrailingWeeks, near the end of this group, is copied separately.
            _monthSettings.LeadingWeekCount = calendar.MonthSettings.LeadingWeekCount;
            _monthSettings.MainHeaderHeight = calendar.MonthSettings.MainHeaderHeight;
            _monthSettings.Margin = calendar.MonthSettings.Margin;
            // PaddingDaysStyle and Style are cloned. HeaderStyle and WeekHeaderStyle are assigned
            // as is, without a Clone call.
            _monthSettings.PaddingDaysStyle = calendar.MonthSettings.PaddingDaysStyle.Clone() as Scheduling.Style;
            _monthSettings.RotateWeekHeaderTexts = calendar.MonthSettings.RotateWeekHeaderTexts;
            _monthSettings.ShowDayOfWeek = calendar.MonthSettings.ShowDayOfWeek;
            _monthSettings.ShowPaddingDays = calendar.MonthSettings.ShowPaddingDays;
            _monthSettings.Style = calendar.MonthSettings.Style.Clone() as Scheduling.Style;
            _monthSettings.SubHeaderHeight = calendar.MonthSettings.SubHeaderHeight;
            _monthSettings.TitleFormat = calendar.MonthSettings.TitleFormat;
            _monthSettings.TrailingWeekCount = calendar.MonthSettings.TrailingWeekCount;
            _monthSettings.WeekHeaderFormat = calendar.MonthSettings.WeekHeaderFormat;
            _monthSettings.WeekHeaderStyle = calendar.MonthSettings.WeekHeaderStyle;
            _monthSettings.WeekNumbersHeaderWidth = calendar.MonthSettings.WeekNumbersHeaderWidth;
			// CellLayout, HideTrailingWeeks, ShowPaddingItems and FilterWeekends finish the month
			// group.
			_monthSettings.CellLayout = calendar.MonthSettings.CellLayout;
			_monthSettings.HideTrailingWeeks = calendar.MonthSettings.HideTrailingWeeks;
			_monthSettings.ShowPaddingItems = calendar.MonthSettings.ShowPaddingItems;
			_monthSettings.FilterWeekends = calendar.MonthSettings.FilterWeekends;

			// The resource view has three timeline settings objects, Bottom, Middle and Top. Each
			// receives the same twelve properties: format, ticks, size, span cells and texts, a
			// cloned Style, tick size, unit, unit count and the three current-time values.
			_resourceViewSettings.BottomTimelineSettings.Format = calendar.ResourceViewSettings.BottomTimelineSettings.Format;
			_resourceViewSettings.BottomTimelineSettings.ShowTicks = calendar.ResourceViewSettings.BottomTimelineSettings.ShowTicks;
			_resourceViewSettings.BottomTimelineSettings.Size = calendar.ResourceViewSettings.BottomTimelineSettings.Size;
			_resourceViewSettings.BottomTimelineSettings.SpanCellCount = calendar.ResourceViewSettings.BottomTimelineSettings.SpanCellCount;
			// SpanTexts is assigned as is, with no Clone call.
			_resourceViewSettings.BottomTimelineSettings.SpanTexts = calendar.ResourceViewSettings.BottomTimelineSettings.SpanTexts;
			_resourceViewSettings.BottomTimelineSettings.Style = calendar.ResourceViewSettings.BottomTimelineSettings.Style.Clone() as Scheduling.Style;
			_resourceViewSettings.BottomTimelineSettings.TickSize = calendar.ResourceViewSettings.BottomTimelineSettings.TickSize;
			_resourceViewSettings.BottomTimelineSettings.Unit = calendar.ResourceViewSettings.BottomTimelineSettings.Unit;
			_resourceViewSettings.BottomTimelineSettings.UnitCount = calendar.ResourceViewSettings.BottomTimelineSettings.UnitCount;

			// The current-time display flag and its two colours for the bottom timeline are set
			// after the layout properties above.
			_resourceViewSettings.BottomTimelineSettings.ShowCurrentTime = calendar.ResourceViewSettings.BottomTimelineSettings.ShowCurrentTime;
			_resourceViewSettings.BottomTimelineSettings.NowColor = calendar.ResourceViewSettings.BottomTimelineSettings.NowColor;
			_resourceViewSettings.BottomTimelineSettings.NowFillColor = calendar.ResourceViewSettings.BottomTimelineSettings.NowFillColor;

			// The resource view's own properties follow. These cover row expansion, grid styles,
			// header shadow and spacing, and hidden days, all as plain assignments.
			_resourceViewSettings.ExpandableRows = calendar.ResourceViewSettings.ExpandableRows;
	        _resourceViewSettings.ExpandActiveItemOn = calendar.ResourceViewSettings.ExpandActiveItemOn;
			_resourceViewSettings.GridStyle = calendar.ResourceViewSettings.GridStyle;
			_resourceViewSettings.GroupRowHeader = calendar.ResourceViewSettings.GroupRowHeader;
			_resourceViewSettings.HeaderShadowColor = calendar.ResourceViewSettings.HeaderShadowColor;
			_resourceViewSettings.HeaderShadowOffset = calendar.ResourceViewSettings.HeaderShadowOffset;
			_resourceViewSettings.HeaderShadowStyle = calendar.ResourceViewSettings.HeaderShadowStyle;
			_resourceViewSettings.HeaderSpacing = calendar.ResourceViewSettings.HeaderSpacing;
			// HiddenDays is copied exactly as the calendar holds it, with no cloning.
			_resourceViewSettings.HiddenDays = calendar.ResourceViewSettings.HiddenDays;

			_resourceViewSettings.InnerGridStyle = calendar.ResourceViewSettings.InnerGridStyle;

			_resourceViewSettings.LaneSize = calendar.ResourceViewSettings.LaneSize;

			// The middle timeline copies the same twelve properties as the bottom timeline, and
			// its Style is cloned without a null check.
			_resourceViewSettings.MiddleTimelineSettings.Format = calendar.ResourceViewSettings.MiddleTimelineSettings.Format;
			_resourceViewSettings.MiddleTimelineSettings.ShowTicks = calendar.ResourceViewSettings.MiddleTimelineSettings.ShowTicks;
			_resourceViewSettings.MiddleTimelineSettings.Size = calendar.ResourceViewSettings.MiddleTimelineSettings.Size;
			_resourceViewSettings.MiddleTimelineSettings.SpanCellCount = calendar.ResourceViewSettings.MiddleTimelineSettings.SpanCellCount;
			_resourceViewSettings.MiddleTimelineSettings.SpanTexts = calendar.ResourceViewSettings.MiddleTimelineSettings.SpanTexts;
			_resourceViewSettings.MiddleTimelineSettings.Style = calendar.ResourceViewSettings.MiddleTimelineSettings.Style.Clone() as Scheduling.Style;
			_resourceViewSettings.MiddleTimelineSettings.TickSize = calendar.ResourceViewSettings.MiddleTimelineSettings.TickSize;
			_resourceViewSettings.MiddleTimelineSettings.Unit = calendar.ResourceViewSettings.MiddleTimelineSettings.Unit;
			_resourceViewSettings.MiddleTimelineSettings.UnitCount = calendar.ResourceViewSettings.MiddleTimelineSettings.UnitCount;

			_resourceViewSettings.MiddleTimelineSettings.ShowCurrentTime = calendar.ResourceViewSettings.MiddleTimelineSettings.ShowCurrentTime;
			_resourceViewSettings.MiddleTimelineSettings.NowColor = calendar.ResourceViewSettings.MiddleTimelineSettings.NowColor;
			_resourceViewSettings.MiddleTimelineSettings.NowFillColor = calendar.ResourceViewSettings.MiddleTimelineSettings.NowFillColor;

			// The minimum sizes, resource length and resize methods, row header size, scrolling,
			// padding dates and snapping are all taken directly. SnapUnit and SnapUnitCount are
			// copied together but not checked against each other.
			_resourceViewSettings.MinItemSize = calendar.ResourceViewSettings.MinItemSize;
			_resourceViewSettings.MinResourceLength = calendar.ResourceViewSettings.MinResourceLength;
			_resourceViewSettings.MinRowSize = calendar.ResourceViewSettings.MinRowSize;
			_resourceViewSettings.ResourceLengthMethod = calendar.ResourceViewSettings.ResourceLengthMethod;
			_resourceViewSettings.ResourceResizeMethod = calendar.ResourceViewSettings.ResourceResizeMethod;
			_resourceViewSettings.RowHeaderSize = calendar.ResourceViewSettings.RowHeaderSize;
			_resourceViewSettings.ScrollStep = calendar.ResourceViewSettings.ScrollStep;
			_resourceViewSettings.ShowPaddingDates = calendar.ResourceViewSettings.ShowPaddingDates;
			_resourceViewSettings.ShowResourceDuration = calendar.ResourceViewSettings.ShowResourceDuration;
			_resourceViewSettings.ShowSubTicks = calendar.ResourceViewSettings.ShowSubTicks;
			_resourceViewSettings.SnapUnit = calendar.ResourceViewSettings.SnapUnit;
			_resourceViewSettings.SnapUnitCount = calendar.ResourceViewSettings.SnapUnitCount;
			// The resource view's main Style is cloned. GridStyle and InnerGridStyle, earlier in
			// this group, were assigned without cloning.
			_resourceViewSettings.Style = calendar.ResourceViewSettings.Style.Clone() as Scheduling.Style;
			_resourceViewSettings.SubTickSize = calendar.ResourceViewSettings.SubTickSize;
			// Timelines and TimelineScale are copied directly. The per-timeline settings objects
			// are filled whatever their value is.
			_resourceViewSettings.Timelines = calendar.ResourceViewSettings.Timelines;

			_resourceViewSettings.TimelineScale = calendar.ResourceViewSettings.TimelineScale;

			// The top timeline copies the same twelve properties as the bottom and middle
			// timelines.
			_resourceViewSettings.TopTimelineSettings.Format = calendar.ResourceViewSettings.TopTimelineSettings.Format;
			_resourceViewSettings.TopTimelineSettings.ShowTicks = calendar.ResourceViewSettings.TopTimelineSettings.ShowTicks;
			_resourceViewSettings.TopTimelineSettings.Size = calendar.ResourceViewSettings.TopTimelineSettings.Size;
			_resourceViewSettings.TopTimelineSettings.SpanCellCount = calendar.ResourceViewSettings.TopTimelineSettings.SpanCellCount;
			_resourceViewSettings.TopTimelineSettings.SpanTexts = calendar.ResourceViewSettings.TopTimelineSettings.SpanTexts;
			_resourceViewSettings.TopTimelineSettings.Style = calendar.ResourceViewSettings.TopTimelineSettings.Style.Clone() as Scheduling.Style;
			_resourceViewSettings.TopTimelineSettings.TickSize = calendar.ResourceViewSettings.TopTimelineSettings.TickSize;
			_resourceViewSettings.TopTimelineSettings.Unit = calendar.ResourceViewSettings.TopTimelineSettings.Unit;
			_resourceViewSettings.TopTimelineSettings.UnitCount = calendar.ResourceViewSettings.TopTimelineSettings.UnitCount;

			_resourceViewSettings.TopTimelineSettings.ShowCurrentTime = calendar.ResourceViewSettings.TopTimelineSettings.ShowCurrentTime;
			_resourceViewSettings.TopTimelineSettings.NowColor = calendar.ResourceViewSettings.TopTimelineSettings.NowColor;
			_resourceViewSettings.TopTimelineSettings.NowFillColor = calendar.ResourceViewSettings.TopTimelineSettings.NowFillColor;

			_resourceViewSettings.ViewStyle = calendar.ResourceViewSettings.ViewStyle;
			// VisibleEndTime is assigned before VisibleStartTime, with VisibleRows between them.
			// The two times are copied as independent values, and nothing here compares them.
			_resourceViewSettings.VisibleEndTime = calendar.ResourceViewSettings.VisibleEndTime;
			_resourceViewSettings.VisibleRows = calendar.ResourceViewSettings.VisibleRows;

			_resourceViewSettings.VisibleStartTime = calendar.ResourceViewSettings.VisibleStartTime;
			// WeekendStyle is cloned like the other Style objects. It throws if the calendar's
			// value is null.
			_resourceViewSettings.WeekendStyle = calendar.ResourceViewSettings.WeekendStyle.Clone() as Scheduling.Style;

			// These last resource view settings cover cell offset, maximum item size, row title
			// formatting, header resizing and collisions. They are plain assignments.
			_resourceViewSettings.CellOffset = calendar.ResourceViewSettings.CellOffset;
			_resourceViewSettings.MaxItemSize = calendar.ResourceViewSettings.MaxItemSize;
			_resourceViewSettings.EnableRowTitleFormat = calendar.ResourceViewSettings.EnableRowTitleFormat;
			_resourceViewSettings.AllowResizeRowHeaders = calendar.ResourceViewSettings.AllowResizeRowHeaders;

			_resourceViewSettings.EnableCollisions = calendar.ResourceViewSettings.EnableCollisions;
			_resourceViewSettings.RowTitleFormat = calendar.ResourceViewSettings.RowTitleFormat;
			
			// Selection settings go into four separate fields rather than a nested settings
			// object. Only SelectedElementsStyle is cloned, and Selection.Style is stored as
			// returned.
			_selectionAllowMultiple = calendar.Selection.AllowMultiple;
			_selectionEnabled = calendar.Selection.Enabled;
			_selectionContinuous = calendar.Selection.Continuous;
			_selectionSelectedElementsStyle = calendar.Selection.SelectedElementsStyle.Clone() as Scheduling.Style;
			_selectionStyle = calendar.Selection.Style;


			// Timetable settings are the largest group. They cover cell sizing and timing,
			// headers, items, the timeline, work time and zoom.
			_timetableSettings.AllowResizeColumns = calendar.TimetableSettings.AllowResizeColumns;
			_timetableSettings.CellSize = calendar.TimetableSettings.CellSize;
			// CellStyle is cloned, as are Style, TimelineStyle and WorkTimeCellStyle later in this
			// group. SecondTimelineStyle is assigned directly.
			_timetableSettings.CellStyle = calendar.TimetableSettings.CellStyle.Clone() as Scheduling.Style;
			_timetableSettings.CellTime = calendar.TimetableSettings.CellTime;
			_timetableSettings.ColumnBandSize = calendar.TimetableSettings.ColumnBandSize;

			// DayHeaderBrush uses the null guard. InfoHeaderBrush, later in this group, uses the
			// same guard.
			_timetableSettings.DayHeaderBrush = calendar.TimetableSettings.DayHeaderBrush == null ? null : calendar.TimetableSettings.DayHeaderBrush.Clone() as Brush;
			_timetableSettings.DayHeaderMinSize = calendar.TimetableSettings.DayHeaderMinSize;
			_timetableSettings.EnableAutoDayChange = calendar.TimetableSettings.EnableAutoDayChange;
			_timetableSettings.EnableCollisions = calendar.TimetableSettings.EnableCollisions;
			_timetableSettings.EnableDayItems = calendar.TimetableSettings.EnableDayItems;
			_timetableSettings.EnableSnapping = calendar.TimetableSettings.EnableSnapping;
			
			// StartTime, EndTime and CellTime are copied at different points in this group. None
			// of them is checked against the others.
			_timetableSettings.EndTime = calendar.TimetableSettings.EndTime;
			_timetableSettings.ExpandActiveItemOn = calendar.TimetableSettings.ExpandActiveItemOn;
            _timetableSettings.GeneralFormat = calendar.TimetableSettings.GeneralFormat;
            // GroupHours and GroupHourCount are copied separately. The count is taken as is
            // whether or not grouping is on.
            _timetableSettings.GroupHours = calendar.TimetableSettings.GroupHours;
            _timetableSettings.GroupHourCount = calendar.TimetableSettings.GroupHourCount;
            _timetableSettings.HeaderDateFormat = calendar.TimetableSettings.HeaderDateFormat;
			_timetableSettings.HeaderShadowColor = calendar.TimetableSettings.HeaderShadowColor;
			_timetableSettings.HeaderShadowOffset = calendar.TimetableSettings.HeaderShadowOffset;
			_timetableSettings.HeaderShadowStyle = calendar.TimetableSettings.HeaderShadowStyle;
			_timetableSettings.ItemOffset = calendar.TimetableSettings.ItemOffset;
			_timetableSettings.MainHeaderSize = calendar.TimetableSettings.MainHeaderSize;
			_timetableSettings.MaxAllDayItems = calendar.TimetableSettings.MaxAllDayItems;
			_timetableSettings.MinColumnSize = calendar.TimetableSettings.MinColumnSize;
			_timetableSettings.MinItemSize = calendar.TimetableSettings.MinItemSize;
			_timetableSettings.MinuteFormat = calendar.TimetableSettings.MinuteFormat;
			// NowColor and NowFillColor are copied alongside ShowCurrentTime, which is set further
			// down.
			_timetableSettings.NowColor = calendar.TimetableSettings.NowColor;
			_timetableSettings.NowFillColor = calendar.TimetableSettings.NowFillColor;
			_timetableSettings.Orientation = calendar.TimetableSettings.Orientation;
			_timetableSettings.ReverseGrouping = calendar.TimetableSettings.ReverseGrouping;
			_timetableSettings.RotateHeaderTexts = calendar.TimetableSettings.RotateHeaderTexts;
			_timetableSettings.RotateTimelineTexts = calendar.TimetableSettings.RotateTimelineTexts;
			_timetableSettings.ScrollStep = calendar.TimetableSettings.ScrollStep;
			_timetableSettings.SecondTimelineOffset = calendar.TimetableSettings.SecondTimelineOffset;
			_timetableSettings.SecondTimelineStyle = calendar.TimetableSettings.SecondTimelineStyle;
			_timetableSettings.SelectWholeDayOnHeaderClick = calendar.TimetableSettings.SelectWholeDayOnHeaderClick;
			_timetableSettings.ShowAM = calendar.TimetableSettings.ShowAM;
			_timetableSettings.ShowCurrentTime = calendar.TimetableSettings.ShowCurrentTime;
			_timetableSettings.ShowDayHeader = calendar.TimetableSettings.ShowDayHeader;
			_timetableSettings.ShowItemSpans = calendar.TimetableSettings.ShowItemSpans;
			_timetableSettings.ShowMinutesInHourHeaders = calendar.TimetableSettings.ShowMinutesInHourHeaders;
			_timetableSettings.ShowMoreItemsCue = calendar.TimetableSettings.ShowMoreItemsCue;
			_timetableSettings.ShowNavigationButtons = calendar.TimetableSettings.ShowNavigationButtons;
			_timetableSettings.ShowPadding = calendar.TimetableSettings.ShowPadding;
			_timetableSettings.ShowWorkTime = calendar.TimetableSettings.ShowWorkTime;
			_timetableSettings.SnapInterval = calendar.TimetableSettings.SnapInterval;
			_timetableSettings.StartTime = calendar.TimetableSettings.StartTime;
			_timetableSettings.Style = calendar.TimetableSettings.Style.Clone() as Scheduling.Style;
			_timetableSettings.SubHeaderSize = calendar.TimetableSettings.SubHeaderSize;
			_timetableSettings.TimelineSize = calendar.TimetableSettings.TimelineSize;
			_timetableSettings.TimelinePadding = calendar.TimetableSettings.TimelinePadding;
			_timetableSettings.TimelineStyle = calendar.TimetableSettings.TimelineStyle.Clone() as Scheduling.Style;
			// TwelveHourFormat and HourFormat are both copied, so the theme keeps the calendar's
			// value for each of them.
			_timetableSettings.TwelveHourFormat = calendar.TimetableSettings.TwelveHourFormat;
			_timetableSettings.HourFormat = calendar.TimetableSettings.HourFormat;
			_timetableSettings.UseZoom = calendar.TimetableSettings.UseZoom;
			_timetableSettings.VisibleColumns = calendar.TimetableSettings.VisibleColumns;
			_timetableSettings.WorkTimeCellStyle = calendar.TimetableSettings.WorkTimeCellStyle.Clone() as Scheduling.Style;
			// WorkTimeEndHour is assigned before WorkTimeStartHour. The two hours are taken as
			// they are, without any ordering check.
			_timetableSettings.WorkTimeEndHour = calendar.TimetableSettings.WorkTimeEndHour;
			_timetableSettings.WorkTimeStartHour = calendar.TimetableSettings.WorkTimeStartHour;
			// UseZoom, earlier in this group, and ZoomFactor are copied independently.
			_timetableSettings.ZoomFactor = calendar.TimetableSettings.ZoomFactor;
			
			// These are the info header brush, its visibility and size, the maximum item size and
			// the weekend-work flag. They finish the timetable group.
			_timetableSettings.InfoHeaderBrush = calendar.TimetableSettings.InfoHeaderBrush == null ? null : calendar.TimetableSettings.InfoHeaderBrush.Clone() as Brush;
			_timetableSettings.ShowInfoHeader = calendar.TimetableSettings.ShowInfoHeader;
			_timetableSettings.InfoHeaderSize = calendar.TimetableSettings.InfoHeaderSize;
			_timetableSettings.MaxItemSize = calendar.TimetableSettings.MaxItemSize;
			_timetableSettings.EnableWorkOnWeekends = calendar.TimetableSettings.EnableWorkOnWeekends;

			// Week range settings contain a nested DaySettings object, copied like the month
			// view's DaySettings. Its Style is cloned.
			_weekRangeSettings.DayDistance = calendar.WeekRangeSettings.DayDistance;
			_weekRangeSettings.DayNamesHeaderHeight = calendar.WeekRangeSettings.DayNamesHeaderHeight;
			_weekRangeSettings.DayOfWeekFormat = calendar.WeekRangeSettings.DayOfWeekFormat;
			_weekRangeSettings.DaySettings.FirstDayOfMonthFormat = calendar.WeekRangeSettings.DaySettings.FirstDayOfMonthFormat;
			_weekRangeSettings.DaySettings.FirstDayOfYearFormat = calendar.WeekRangeSettings.DaySettings.FirstDayOfYearFormat;
			_weekRangeSettings.DaySettings.GeneralFormat = calendar.WeekRangeSettings.DaySettings.GeneralFormat;
			_weekRangeSettings.DaySettings.HeaderPosition = calendar.WeekRangeSettings.DaySettings.HeaderPosition;
			_weekRangeSettings.DaySettings.HeaderSize = calendar.WeekRangeSettings.DaySettings.HeaderSize;
			_weekRangeSettings.DaySettings.Margin = calendar.WeekRangeSettings.DaySettings.Margin;
			_weekRangeSettings.DaySettings.RotateHeader = calendar.WeekRangeSettings.DaySettings.RotateHeader;
			_weekRangeSettings.DaySettings.ShowToday = calendar.WeekRangeSettings.DaySettings.ShowToday;
			_weekRangeSettings.DaySettings.Style = calendar.WeekRangeSettings.DaySettings.Style.Clone() as Scheduling.Style;
			_weekRangeSettings.DaySettings.TodayColor = calendar.WeekRangeSettings.DaySettings.TodayColor;
			_weekRangeSettings.DaySettings.TodayFillColor = calendar.WeekRangeSettings.DaySettings.TodayFillColor;
			// EvenMonthsBrush and OddMonthsBrush use the null guard, so a calendar without them
			// leaves both theme fields null.
			_weekRangeSettings.EvenMonthsBrush = calendar.WeekRangeSettings.EvenMonthsBrush == null ? null : calendar.WeekRangeSettings.EvenMonthsBrush.Clone() as Brush;
			_weekRangeSettings.GroupWeekends = calendar.WeekRangeSettings.GroupWeekends;
			_weekRangeSettings.GroupWeekendsTitleSeparator = calendar.WeekRangeSettings.GroupWeekendsTitleSeparator;
			_weekRangeSettings.HeaderShadowColor = calendar.WeekRangeSettings.HeaderShadowColor;
			_weekRangeSettings.HeaderShadowOffset = calendar.WeekRangeSettings.HeaderShadowOffset;
			_weekRangeSettings.HeaderShadowStyle = calendar.WeekRangeSettings.HeaderShadowStyle;
			_weekRangeSettings.HeaderStyle = calendar.WeekRangeSettings.HeaderStyle;
			_weekRangeSettings.Margin = calendar.WeekRangeSettings.Margin;
			_weekRangeSettings.OddMonthsBrush = calendar.WeekRangeSettings.OddMonthsBrush == null ? null : calendar.WeekRangeSettings.OddMonthsBrush.Clone() as Brush;
			_weekRangeSettings.ReferenceHeaderHeight = calendar.WeekRangeSettings.ReferenceHeaderHeight;
			_weekRangeSettings.ShowDayOfWeek = calendar.WeekRangeSettings.ShowDayOfWeek;
			// The week range Style is cloned. HeaderStyle, a few lines above, is assigned
			// directly.
			_weekRangeSettings.Style = calendar.WeekRangeSettings.Style.Clone() as Scheduling.Style;
			_weekRangeSettings.TimePeriodHeaderHeight = calendar.WeekRangeSettings.TimePeriodHeaderHeight;
			_weekRangeSettings.TitleFormat = calendar.WeekRangeSettings.TitleFormat;
			_weekRangeSettings.TitleSeparator = calendar.WeekRangeSettings.TitleSeparator;
			// ViewStyle, VisibleColumns and VisibleRows are the final assignments. Obtain then
			// returns without a result and raises nothing of its own.
			_weekRangeSettings.ViewStyle = calendar.WeekRangeSettings.ViewStyle;
			_weekRangeSettings.VisibleColumns = calendar.WeekRangeSettings.VisibleColumns;
			_weekRangeSettings.VisibleRows = calendar.WeekRangeSettings.VisibleRows;

		}
	}
}
