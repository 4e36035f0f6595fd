/*
 * Copies the view, the base theme and a large stored set of per-view settings from this
 * EditableTheme onto a Calendar in one call. The view and theme are assigned first. Every later
 * property is read back from the calendar and compared with the stored value, and its setter runs
 * only when the two differ. Values passed through Clone() reach the calendar as the clone's
 * result, never as the stored instance: brushes go behind a null test, and values cast to Style go
 * without one. Everything else is assigned as it is. The method only reads private fields that the
 * rest of the partial class holds and only writes to the given calendar, so it can be called
 * repeatedly; each call repeats the theme assignment and all comparisons.
 */
using System;
using System.Drawing;
using MindFusion.Common.WinForms;
using MindFusion.Drawing;
using MindFusion.Scheduling;
using MindFusion.Scheduling.WinForms;

namespace MindFusion.Scheduling.WinForms.Tools.ThemeEditor
{
	/// <summary>
	/// Represents a copy of a theme that supports the editing of many more properties than
	/// the original theme. This class is applied altogether to a calendar and this way
	/// combines the changes made to a specified base theme.
	/// </summary>
	public partial class EditableTheme
	{
		/// <summary>
		/// Applies the theme to the specified calendar.
		/// </summary>
		/// <param name="calendar">The calendar.</param>
		public void Apply(Calendar calendar)
		{
			// Assigned unconditionally, so the CurrentView setter runs on every call even when the
			// calendar already shows this view. It comes before the theme and all settings, so
			// whatever that setter does happens while the calendar still has its previous
			// settings. A null calendar argument throws NullReferenceException here, before
			// anything on the control has been changed.
			calendar.CurrentView = _view;
			// The base theme is also assigned without a comparison, and ahead of every individual
			// override. Each comparison below reads the calendar's properties after this
			// assignment, so the stored copies are the last values written. If this line moved
			// below the overrides, anything the Theme setter changes would no longer be corrected
			// by the stored values.
			calendar.Theme = _baseTheme;

			// ControlAppearance is the only property compared with the != operator instead of
			// object.Equals. For an enum or other value type this compares values. For a reference
			// type without an overloaded operator it compares references. In both cases the setter
			// runs only when the comparison reports a difference.
			if (calendar.ControlAppearance != _controlAppearance) calendar.ControlAppearance = _controlAppearance;

			// This guard is used for every following property. object.Equals(current, stored)
			// returns true when both are the same reference or both are null, and false when
			// exactly one is null; otherwise it calls the current value's Equals. Value-typed
			// properties are boxed and compared by value, so an integer property holding 4 against
			// a stored 4 skips the setter, while 4 against 6 assigns 6. For reference types,
			// whether a clone counts as equal to its source depends on that type's Equals.
			if (!object.Equals(calendar.ControlStyle.ButtonBorderColor, _controlStyle.ButtonBorderColor)) calendar.ControlStyle.ButtonBorderColor = _controlStyle.ButtonBorderColor;
			// The else binds to the inner null test, not to the outer comparison. Traced: calendar
			// brush A and stored brush B are unequal and B is not null, so the calendar receives
			// B.Clone(). Calendar A and stored null are unequal, so null is written. When both are
			// null, object.Equals is true and nothing happens. The clone passes through 'as
			// MindFusion.Drawing.Brush', which yields null if the clone is not that type, and that
			// null would then be assigned.
			if (!object.Equals(calendar.ControlStyle.ButtonFillBrush, _controlStyle.ButtonFillBrush)) if (_controlStyle.ButtonFillBrush != null) calendar.ControlStyle.ButtonFillBrush = _controlStyle.ButtonFillBrush.Clone() as MindFusion.Drawing.Brush; else calendar.ControlStyle.ButtonFillBrush = null;
			// Each guarded brush line names its property four times: in the comparison, the null
			// test, the clone assignment and the null assignment. When a line is added or renamed,
			// all four names must match, or the line compares one property while writing another.
			// The calendar is never handed the stored brush instance itself, only a clone's result
			// or null.
			if (!object.Equals(calendar.ControlStyle.ButtonFillBrushDown, _controlStyle.ButtonFillBrushDown)) if (_controlStyle.ButtonFillBrushDown != null) calendar.ControlStyle.ButtonFillBrushDown = _controlStyle.ButtonFillBrushDown.Clone() as MindFusion.Drawing.Brush; else calendar.ControlStyle.ButtonFillBrushDown = null;
			if (!object.Equals(calendar.ControlStyle.ButtonFillBrushOver, _controlStyle.ButtonFillBrushOver)) if (_controlStyle.ButtonFillBrushOver != null) calendar.ControlStyle.ButtonFillBrushOver = _controlStyle.ButtonFillBrushOver.Clone() as MindFusion.Drawing.Brush; else calendar.ControlStyle.ButtonFillBrushOver = null;
			// The horizontal and vertical scroll bar lines list the same properties in the same
			// order: BackBrush, BackBrushDark, BorderColor, FillBrush, FillBrushDown and
			// FillBrushOver. The brushes among them use the guarded clone shown for the button
			// brushes.
			if (!object.Equals(calendar.ControlStyle.HScrollBarBackBrush, _controlStyle.HScrollBarBackBrush)) if (_controlStyle.HScrollBarBackBrush != null) calendar.ControlStyle.HScrollBarBackBrush = _controlStyle.HScrollBarBackBrush.Clone() as MindFusion.Drawing.Brush; else calendar.ControlStyle.HScrollBarBackBrush = null;
			if (!object.Equals(calendar.ControlStyle.HScrollBarBackBrushDark, _controlStyle.HScrollBarBackBrushDark)) if (_controlStyle.HScrollBarBackBrushDark != null) calendar.ControlStyle.HScrollBarBackBrushDark = _controlStyle.HScrollBarBackBrushDark.Clone() as MindFusion.Drawing.Brush; else calendar.ControlStyle.HScrollBarBackBrushDark = null;
			// Border colors get no clone and no null test; the stored value itself is assigned
			// when it differs.
			if (!object.Equals(calendar.ControlStyle.HScrollBarBorderColor, _controlStyle.HScrollBarBorderColor)) calendar.ControlStyle.HScrollBarBorderColor = _controlStyle.HScrollBarBorderColor;
			if (!object.Equals(calendar.ControlStyle.HScrollBarFillBrush, _controlStyle.HScrollBarFillBrush)) if (_controlStyle.HScrollBarFillBrush != null) calendar.ControlStyle.HScrollBarFillBrush = _controlStyle.HScrollBarFillBrush.Clone() as MindFusion.Drawing.Brush; else calendar.ControlStyle.HScrollBarFillBrush = null;
			if (!object.Equals(calendar.ControlStyle.HScrollBarFillBrushDown, _controlStyle.HScrollBarFillBrushDown)) if (_controlStyle.HScrollBarFillBrushDown != null) calendar.ControlStyle.HScrollBarFillBrushDown = _controlStyle.HScrollBarFillBrushDown.Clone() as MindFusion.Drawing.Brush; else calendar.ControlStyle.HScrollBarFillBrushDown = null;
			if (!object.Equals(calendar.ControlStyle.HScrollBarFillBrushOver, _controlStyle.HScrollBarFillBrushOver)) if (_controlStyle.HScrollBarFillBrushOver != null) calendar.ControlStyle.HScrollBarFillBrushOver = _controlStyle.HScrollBarFillBrushOver.Clone() as MindFusion.Drawing.Brush; else calendar.ControlStyle.HScrollBarFillBrushOver = null;
			if (!object.Equals(calendar.ControlStyle.VScrollBarBackBrush, _controlStyle.VScrollBarBackBrush)) if (_controlStyle.VScrollBarBackBrush != null) calendar.ControlStyle.VScrollBarBackBrush = _controlStyle.VScrollBarBackBrush.Clone() as MindFusion.Drawing.Brush; else calendar.ControlStyle.VScrollBarBackBrush = null;
			if (!object.Equals(calendar.ControlStyle.VScrollBarBackBrushDark, _controlStyle.VScrollBarBackBrushDark)) if (_controlStyle.VScrollBarBackBrushDark != null) calendar.ControlStyle.VScrollBarBackBrushDark = _controlStyle.VScrollBarBackBrushDark.Clone() as MindFusion.Drawing.Brush; else calendar.ControlStyle.VScrollBarBackBrushDark = null;
			if (!object.Equals(calendar.ControlStyle.VScrollBarBorderColor, _controlStyle.VScrollBarBorderColor)) calendar.ControlStyle.VScrollBarBorderColor = _controlStyle.VScrollBarBorderColor;
			if (!object.Equals(calendar.ControlStyle.VScrollBarFillBrush, _controlStyle.VScrollBarFillBrush)) if (_controlStyle.VScrollBarFillBrush != null) calendar.ControlStyle.VScrollBarFillBrush = _controlStyle.VScrollBarFillBrush.Clone() as MindFusion.Drawing.Brush; else calendar.ControlStyle.VScrollBarFillBrush = null;
			if (!object.Equals(calendar.ControlStyle.VScrollBarFillBrushDown, _controlStyle.VScrollBarFillBrushDown)) if (_controlStyle.VScrollBarFillBrushDown != null) calendar.ControlStyle.VScrollBarFillBrushDown = _controlStyle.VScrollBarFillBrushDown.Clone() as MindFusion.Drawing.Brush; else calendar.ControlStyle.VScrollBarFillBrushDown = null;
			if (!object.Equals(calendar.ControlStyle.VScrollBarFillBrushOver, _controlStyle.VScrollBarFillBrushOver)) if (_controlStyle.VScrollBarFillBrushOver != null) calendar.ControlStyle.VScrollBarFillBrushOver = _controlStyle.VScrollBarFillBrushOver.Clone() as MindFusion.Drawing.Brush; else calendar.ControlStyle.VScrollBarFillBrushOver = null;
			// VScrollBarWidth and HScrollBarHeight are the last ControlStyle values and are
			// assigned directly. Because they come after every brush and color of both bars, any
			// setter work they trigger runs with the new brushes and colors already in place on
			// the calendar.
			if (!object.Equals(calendar.ControlStyle.VScrollBarWidth, _controlStyle.VScrollBarWidth)) calendar.ControlStyle.VScrollBarWidth = _controlStyle.VScrollBarWidth;
			if (!object.Equals(calendar.ControlStyle.HScrollBarHeight, _controlStyle.HScrollBarHeight)) calendar.ControlStyle.HScrollBarHeight = _controlStyle.HScrollBarHeight;

			// List view settings start here. Every line dereferences both
			// calendar.ListViewSettings and _listViewSettings, so neither may be null. A null on
			// either side throws NullReferenceException at this first comparison, after the
			// control style has already been updated.
			if (!object.Equals(calendar.ListViewSettings.ContentsMargin, _listViewSettings.ContentsMargin)) calendar.ListViewSettings.ContentsMargin = _listViewSettings.ContentsMargin;
			// Cell settings sit one level deeper. The calendar's CellSettings object is fetched
			// again for each property, and only its members are set; Apply never replaces the
			// object itself. _listViewSettings.CellSettings must be non-null as well. The same
			// eleven properties, in the same order, are copied for the month and week range day
			// settings further down.
			if (!object.Equals(calendar.ListViewSettings.CellSettings.FirstDayOfMonthFormat, _listViewSettings.CellSettings.FirstDayOfMonthFormat)) calendar.ListViewSettings.CellSettings.FirstDayOfMonthFormat = _listViewSettings.CellSettings.FirstDayOfMonthFormat;
			if (!object.Equals(calendar.ListViewSettings.CellSettings.FirstDayOfYearFormat, _listViewSettings.CellSettings.FirstDayOfYearFormat)) calendar.ListViewSettings.CellSettings.FirstDayOfYearFormat = _listViewSettings.CellSettings.FirstDayOfYearFormat;
			if (!object.Equals(calendar.ListViewSettings.CellSettings.GeneralFormat, _listViewSettings.CellSettings.GeneralFormat)) calendar.ListViewSettings.CellSettings.GeneralFormat = _listViewSettings.CellSettings.GeneralFormat;
			if (!object.Equals(calendar.ListViewSettings.CellSettings.HeaderPosition, _listViewSettings.CellSettings.HeaderPosition)) calendar.ListViewSettings.CellSettings.HeaderPosition = _listViewSettings.CellSettings.HeaderPosition;
			if (!object.Equals(calendar.ListViewSettings.CellSettings.HeaderSize, _listViewSettings.CellSettings.HeaderSize)) calendar.ListViewSettings.CellSettings.HeaderSize = _listViewSettings.CellSettings.HeaderSize;
			if (!object.Equals(calendar.ListViewSettings.CellSettings.Margin, _listViewSettings.CellSettings.Margin)) calendar.ListViewSettings.CellSettings.Margin = _listViewSettings.CellSettings.Margin;
			if (!object.Equals(calendar.ListViewSettings.CellSettings.RotateHeader, _listViewSettings.CellSettings.RotateHeader)) calendar.ListViewSettings.CellSettings.RotateHeader = _listViewSettings.CellSettings.RotateHeader;
			if (!object.Equals(calendar.ListViewSettings.CellSettings.ShowToday, _listViewSettings.CellSettings.ShowToday)) calendar.ListViewSettings.CellSettings.ShowToday = _listViewSettings.CellSettings.ShowToday;
			// The cell style is cloned without the null test the brushes use. If the stored Style
			// is null while the calendar's is not, object.Equals is false and Clone() is called on
			// null, which throws NullReferenceException; everything assigned earlier in this call
			// stays applied. The stored style must therefore be non-null whenever it differs, and
			// a clone that is not a Style becomes null through the 'as' cast.
			if (!object.Equals(calendar.ListViewSettings.CellSettings.Style, _listViewSettings.CellSettings.Style)) calendar.ListViewSettings.CellSettings.Style = _listViewSettings.CellSettings.Style.Clone() as Style;
			if (!object.Equals(calendar.ListViewSettings.CellSettings.TodayColor, _listViewSettings.CellSettings.TodayColor)) calendar.ListViewSettings.CellSettings.TodayColor = _listViewSettings.CellSettings.TodayColor;
			if (!object.Equals(calendar.ListViewSettings.CellSettings.TodayFillColor, _listViewSettings.CellSettings.TodayFillColor)) calendar.ListViewSettings.CellSettings.TodayFillColor = _listViewSettings.CellSettings.TodayFillColor;
			if (!object.Equals(calendar.ListViewSettings.CellSpacing, _listViewSettings.CellSpacing)) calendar.ListViewSettings.CellSpacing = _listViewSettings.CellSpacing;
			// The even-week and odd-week brushes use the guarded clone, so a stored null clears
			// the calendar's brush instead of throwing.
			if (!object.Equals(calendar.ListViewSettings.EvenWeeksBrush, _listViewSettings.EvenWeeksBrush)) if (_listViewSettings.EvenWeeksBrush != null) calendar.ListViewSettings.EvenWeeksBrush = _listViewSettings.EvenWeeksBrush.Clone() as MindFusion.Drawing.Brush; else calendar.ListViewSettings.EvenWeeksBrush = null;
			if (!object.Equals(calendar.ListViewSettings.GroupHeaderSize, _listViewSettings.GroupHeaderSize)) calendar.ListViewSettings.GroupHeaderSize = _listViewSettings.GroupHeaderSize;
			// The group header style is cloned with no null test, so it carries the same
			// precondition as the cell style: it must be non-null whenever it differs from the
			// calendar's.
			if (!object.Equals(calendar.ListViewSettings.GroupHeaderStyle, _listViewSettings.GroupHeaderStyle)) calendar.ListViewSettings.GroupHeaderStyle = _listViewSettings.GroupHeaderStyle.Clone() as Style;
			// The header shadow color, offset and style are separate properties, each compared and
			// assigned on its own. A changed offset is written even when the color already
			// matches. None of the three is cloned.
			if (!object.Equals(calendar.ListViewSettings.HeaderShadowColor, _listViewSettings.HeaderShadowColor)) calendar.ListViewSettings.HeaderShadowColor = _listViewSettings.HeaderShadowColor;
			if (!object.Equals(calendar.ListViewSettings.HeaderShadowOffset, _listViewSettings.HeaderShadowOffset)) calendar.ListViewSettings.HeaderShadowOffset = _listViewSettings.HeaderShadowOffset;
			if (!object.Equals(calendar.ListViewSettings.HeaderShadowStyle, _listViewSettings.HeaderShadowStyle)) calendar.ListViewSettings.HeaderShadowStyle = _listViewSettings.HeaderShadowStyle;
			if (!object.Equals(calendar.ListViewSettings.HeaderSize, _listViewSettings.HeaderSize)) calendar.ListViewSettings.HeaderSize = _listViewSettings.HeaderSize;
			// HeaderStyle is assigned directly, not through Clone(), unlike Style and
			// GroupHeaderStyle in this group. If its type is a reference type, the calendar and
			// this theme then hold the same instance, so a later change to that object through
			// either side is seen by both.
			if (!object.Equals(calendar.ListViewSettings.HeaderStyle, _listViewSettings.HeaderStyle)) calendar.ListViewSettings.HeaderStyle = _listViewSettings.HeaderStyle;
			if (!object.Equals(calendar.ListViewSettings.OddWeeksBrush, _listViewSettings.OddWeeksBrush)) if (_listViewSettings.OddWeeksBrush != null) calendar.ListViewSettings.OddWeeksBrush = _listViewSettings.OddWeeksBrush.Clone() as MindFusion.Drawing.Brush; else calendar.ListViewSettings.OddWeeksBrush = null;
			if (!object.Equals(calendar.ListViewSettings.Orientation, _listViewSettings.Orientation)) calendar.ListViewSettings.Orientation = _listViewSettings.Orientation;
			if (!object.Equals(calendar.ListViewSettings.RotateHeaderTexts, _listViewSettings.RotateHeaderTexts)) calendar.ListViewSettings.RotateHeaderTexts = _listViewSettings.RotateHeaderTexts;
			if (!object.Equals(calendar.ListViewSettings.RotateGroupHeaderTexts, _listViewSettings.RotateGroupHeaderTexts)) calendar.ListViewSettings.RotateGroupHeaderTexts = _listViewSettings.RotateGroupHeaderTexts;
			if (!object.Equals(calendar.ListViewSettings.ShowGroupHeader, _listViewSettings.ShowGroupHeader)) calendar.ListViewSettings.ShowGroupHeader = _listViewSettings.ShowGroupHeader;
			// The list view's own Style is cloned without a null test and must be non-null
			// whenever it differs.
			if (!object.Equals(calendar.ListViewSettings.Style, _listViewSettings.Style)) calendar.ListViewSettings.Style = _listViewSettings.Style.Clone() as Style;
			if (!object.Equals(calendar.ListViewSettings.TitleFormat, _listViewSettings.TitleFormat)) calendar.ListViewSettings.TitleFormat = _listViewSettings.TitleFormat;
			// VisibleColumns and VisibleCells are assigned one after the other, with CellUnits
			// after them. None is checked against another here, so any limits come from the
			// calendar's setters, which receive the values in this order.
			if (!object.Equals(calendar.ListViewSettings.VisibleColumns, _listViewSettings.VisibleColumns)) calendar.ListViewSettings.VisibleColumns = _listViewSettings.VisibleColumns;
			if (!object.Equals(calendar.ListViewSettings.VisibleCells, _listViewSettings.VisibleCells)) calendar.ListViewSettings.VisibleCells = _listViewSettings.VisibleCells;
			if (!object.Equals(calendar.ListViewSettings.CellUnits, _listViewSettings.CellUnits)) calendar.ListViewSettings.CellUnits = _listViewSettings.CellUnits;
			if (!object.Equals(calendar.ListViewSettings.SubHeaderSize, _listViewSettings.SubHeaderSize)) calendar.ListViewSettings.SubHeaderSize = _listViewSettings.SubHeaderSize;
			if (!object.Equals(calendar.ListViewSettings.ItemOrientation, _listViewSettings.ItemOrientation)) calendar.ListViewSettings.ItemOrientation = _listViewSettings.ItemOrientation;
			if (!object.Equals(calendar.ListViewSettings.SubTitleFormat, _listViewSettings.SubTitleFormat)) calendar.ListViewSettings.SubTitleFormat = _listViewSettings.SubTitleFormat;
			// SnapUnit is written before EnableSnapping, and FreeDrag after both. A setter that
			// depends on another of these sees the new value only for the properties earlier in
			// this sequence; later ones still hold the calendar's previous value at that moment.
			if (!object.Equals(calendar.ListViewSettings.SnapUnit, _listViewSettings.SnapUnit)) calendar.ListViewSettings.SnapUnit = _listViewSettings.SnapUnit;
			if (!object.Equals(calendar.ListViewSettings.EnableSnapping, _listViewSettings.EnableSnapping)) calendar.ListViewSettings.EnableSnapping = _listViewSettings.EnableSnapping;
			if (!object.Equals(calendar.ListViewSettings.FreeDrag, _listViewSettings.FreeDrag)) calendar.ListViewSettings.FreeDrag = _listViewSettings.FreeDrag;
			if (!object.Equals(calendar.ListViewSettings.EnableVirtualItemSpace, _listViewSettings.EnableVirtualItemSpace)) calendar.ListViewSettings.EnableVirtualItemSpace = _listViewSettings.EnableVirtualItemSpace;
			if (!object.Equals(calendar.ListViewSettings.ShowNavigationButtons, _listViewSettings.ShowNavigationButtons)) calendar.ListViewSettings.ShowNavigationButtons = _listViewSettings.ShowNavigationButtons;
			if (!object.Equals(calendar.ListViewSettings.EnableMilestoneMode, _listViewSettings.EnableMilestoneMode)) calendar.ListViewSettings.EnableMilestoneMode = _listViewSettings.EnableMilestoneMode;
			if (!object.Equals(calendar.ListViewSettings.TotalLaneCount, _listViewSettings.TotalLaneCount)) calendar.ListViewSettings.TotalLaneCount = _listViewSettings.TotalLaneCount;
			if (!object.Equals(calendar.ListViewSettings.ScrollStep, _listViewSettings.ScrollStep)) calendar.ListViewSettings.ScrollStep = _listViewSettings.ScrollStep;
			if (!object.Equals(calendar.ListViewSettings.SubHeaderDivisions, _listViewSettings.SubHeaderDivisions)) calendar.ListViewSettings.SubHeaderDivisions = _listViewSettings.SubHeaderDivisions;
			// NumberOfCells closes the list view block, after TotalLaneCount, ScrollStep and
			// SubHeaderDivisions. Each is compared individually, so a stored value equal to the
			// calendar's leaves that setter uncalled.
			if (!object.Equals(calendar.ListViewSettings.NumberOfCells, _listViewSettings.NumberOfCells)) calendar.ListViewSettings.NumberOfCells = _listViewSettings.NumberOfCells;
	
			// Item settings start here. As in the other groups, both calendar.ItemSettings and
			// _itemSettings are dereferenced on every line and must be non-null. Only members of
			// the calendar's ItemSettings are set; the object itself is never replaced.
			if (!object.Equals(calendar.ItemSettings.CapIncompleteSegments, _itemSettings.CapIncompleteSegments)) calendar.ItemSettings.CapIncompleteSegments = _itemSettings.CapIncompleteSegments;
            if (!object.Equals(calendar.ItemSettings.EnableDefaultRendering, _itemSettings.EnableDefaultRendering)) calendar.ItemSettings.EnableDefaultRendering = _itemSettings.EnableDefaultRendering;
            if (!object.Equals(calendar.ItemSettings.HeaderSize, _itemSettings.HeaderSize)) calendar.ItemSettings.HeaderSize = _itemSettings.HeaderSize;
			if (!object.Equals(calendar.ItemSettings.ItemsVisible, _itemSettings.ItemsVisible)) calendar.ItemSettings.ItemsVisible = _itemSettings.ItemsVisible;
			if (!object.Equals(calendar.ItemSettings.MoveBandSize, _itemSettings.MoveBandSize)) calendar.ItemSettings.MoveBandSize = _itemSettings.MoveBandSize;
			// Padding is applied before the per-side PaddingLeft, PaddingTop, PaddingRight and
			// PaddingBottom further down. If assigning Padding also changes the per-side values,
			// those later lines compare against the changed values and write the stored per-side
			// ones back. Either way, the per-side values are what the calendar keeps.
			if (!object.Equals(calendar.ItemSettings.Padding, _itemSettings.Padding)) calendar.ItemSettings.Padding = _itemSettings.Padding;
			// The pointed, pointed-selected, selected and plain item styles are each cloned
			// without a null test. Every one of these stored styles must be non-null whenever it
			// differs from the calendar's, or Clone() on null throws.
			if (!object.Equals(calendar.ItemSettings.PointedItemStyle, _itemSettings.PointedItemStyle)) calendar.ItemSettings.PointedItemStyle = _itemSettings.PointedItemStyle.Clone() as Style;
			if (!object.Equals(calendar.ItemSettings.PointedSelectedItemStyle, _itemSettings.PointedSelectedItemStyle)) calendar.ItemSettings.PointedSelectedItemStyle = _itemSettings.PointedSelectedItemStyle.Clone() as Style;
			if (!object.Equals(calendar.ItemSettings.ResizeBandSize, _itemSettings.ResizeBandSize)) calendar.ItemSettings.ResizeBandSize = _itemSettings.ResizeBandSize;
			if (!object.Equals(calendar.ItemSettings.ScaleClocks, _itemSettings.ScaleClocks)) calendar.ItemSettings.ScaleClocks = _itemSettings.ScaleClocks;
			if (!object.Equals(calendar.ItemSettings.SelectedItemStyle, _itemSettings.SelectedItemStyle)) calendar.ItemSettings.SelectedItemStyle = _itemSettings.SelectedItemStyle.Clone() as Style;
			// ShadowColor, ShadowOffset and ShadowStyle are written directly, like the header
			// shadow values of the view groups.
			if (!object.Equals(calendar.ItemSettings.ShadowColor, _itemSettings.ShadowColor)) calendar.ItemSettings.ShadowColor = _itemSettings.ShadowColor;
			if (!object.Equals(calendar.ItemSettings.ShadowOffset, _itemSettings.ShadowOffset)) calendar.ItemSettings.ShadowOffset = _itemSettings.ShadowOffset;
			if (!object.Equals(calendar.ItemSettings.ShadowStyle, _itemSettings.ShadowStyle)) calendar.ItemSettings.ShadowStyle = _itemSettings.ShadowStyle;
			// The clock, arrow, more-items cue and icon flags are compared one by one, so only the
			// flags that differ from the calendar's reach their setters.
			if (!object.Equals(calendar.ItemSettings.ShowClocks, _itemSettings.ShowClocks)) calendar.ItemSettings.ShowClocks = _itemSettings.ShowClocks;
			if (!object.Equals(calendar.ItemSettings.ShowContinuationArrows, _itemSettings.ShowContinuationArrows)) calendar.ItemSettings.ShowContinuationArrows = _itemSettings.ShowContinuationArrows;
			if (!object.Equals(calendar.ItemSettings.ShowMoreItemsCue, _itemSettings.ShowMoreItemsCue)) calendar.ItemSettings.ShowMoreItemsCue = _itemSettings.ShowMoreItemsCue;
			if (!object.Equals(calendar.ItemSettings.ShowRecurrenceExceptionIcons, _itemSettings.ShowRecurrenceExceptionIcons)) calendar.ItemSettings.ShowRecurrenceExceptionIcons = _itemSettings.ShowRecurrenceExceptionIcons;
			if (!object.Equals(calendar.ItemSettings.ShowRecurrenceIcons, _itemSettings.ShowRecurrenceIcons)) calendar.ItemSettings.ShowRecurrenceIcons = _itemSettings.ShowRecurrenceIcons;
			if (!object.Equals(calendar.ItemSettings.ShowReminderIcons, _itemSettings.ShowReminderIcons)) calendar.ItemSettings.ShowReminderIcons = _itemSettings.ShowReminderIcons;
			if (!object.Equals(calendar.ItemSettings.Size, _itemSettings.Size)) calendar.ItemSettings.Size = _itemSettings.Size;
			if (!object.Equals(calendar.ItemSettings.Spacing, _itemSettings.Spacing)) calendar.ItemSettings.Spacing = _itemSettings.Spacing;
			if (!object.Equals(calendar.ItemSettings.Style, _itemSettings.Style)) calendar.ItemSettings.Style = _itemSettings.Style.Clone() as Style;
			// UseExtendedStyles and UseStyledText come after the style objects above, so their
			// setters run with the new styles already assigned.
			if (!object.Equals(calendar.ItemSettings.UseExtendedStyles, _itemSettings.UseExtendedStyles)) calendar.ItemSettings.UseExtendedStyles = _itemSettings.UseExtendedStyles;
			if (!object.Equals(calendar.ItemSettings.UseStyledText, _itemSettings.UseStyledText)) calendar.ItemSettings.UseStyledText = _itemSettings.UseStyledText;
			// Worked case: if the stored Padding differed and was assigned above, PaddingLeft is
			// now read fresh from the calendar, and it is assigned only if it differs from the
			// stored PaddingLeft. The same holds for the other three sides.
			if (!object.Equals(calendar.ItemSettings.PaddingLeft, _itemSettings.PaddingLeft)) calendar.ItemSettings.PaddingLeft = _itemSettings.PaddingLeft;
			if (!object.Equals(calendar.ItemSettings.PaddingTop, _itemSettings.PaddingTop)) calendar.ItemSettings.PaddingTop = _itemSettings.PaddingTop;
			if (!object.Equals(calendar.ItemSettings.PaddingRight, _itemSettings.PaddingRight)) calendar.ItemSettings.PaddingRight = _itemSettings.PaddingRight;
			if (!object.Equals(calendar.ItemSettings.PaddingBottom, _itemSettings.PaddingBottom)) calendar.ItemSettings.PaddingBottom = _itemSettings.PaddingBottom;

			// Month range settings start here, with the same non-null requirement on
			// calendar.MonthRangeSettings and _monthRangeSettings.
			if (!object.Equals(calendar.MonthRangeSettings.ContentsMargin, _monthRangeSettings.ContentsMargin)) calendar.MonthRangeSettings.ContentsMargin = _monthRangeSettings.ContentsMargin;
			if (!object.Equals(calendar.MonthRangeSettings.HeaderHeight, _monthRangeSettings.HeaderHeight)) calendar.MonthRangeSettings.HeaderHeight = _monthRangeSettings.HeaderHeight;
			if (!object.Equals(calendar.MonthRangeSettings.HeaderShadowColor, _monthRangeSettings.HeaderShadowColor)) calendar.MonthRangeSettings.HeaderShadowColor = _monthRangeSettings.HeaderShadowColor;
			if (!object.Equals(calendar.MonthRangeSettings.HeaderShadowOffset, _monthRangeSettings.HeaderShadowOffset)) calendar.MonthRangeSettings.HeaderShadowOffset = _monthRangeSettings.HeaderShadowOffset;
			if (!object.Equals(calendar.MonthRangeSettings.HeaderShadowStyle, _monthRangeSettings.HeaderShadowStyle)) calendar.MonthRangeSettings.HeaderShadowStyle = _monthRangeSettings.HeaderShadowStyle;
			if (!object.Equals(calendar.MonthRangeSettings.HeaderSpacing, _monthRangeSettings.HeaderSpacing)) calendar.MonthRangeSettings.HeaderSpacing = _monthRangeSettings.HeaderSpacing;
			// HeaderStyle is assigned directly, without Clone(); if it is a reference type, the
			// calendar and this theme share the instance.
			if (!object.Equals(calendar.MonthRangeSettings.HeaderStyle, _monthRangeSettings.HeaderStyle)) calendar.MonthRangeSettings.HeaderStyle = _monthRangeSettings.HeaderStyle;
			if (!object.Equals(calendar.MonthRangeSettings.Margin, _monthRangeSettings.Margin)) calendar.MonthRangeSettings.Margin = _monthRangeSettings.Margin;
			if (!object.Equals(calendar.MonthRangeSettings.MonthSpacing, _monthRangeSettings.MonthSpacing)) calendar.MonthRangeSettings.MonthSpacing = _monthRangeSettings.MonthSpacing;
			// MonthsPerRow is written before NumberOfMonths. Example: the calendar has 4 per row
			// and 12 months, and the stored values are 3 and 12. Only MonthsPerRow is assigned,
			// because NumberOfMonths is equal and skipped. While MonthsPerRow is being set, the
			// calendar's NumberOfMonths is the old value.
			if (!object.Equals(calendar.MonthRangeSettings.MonthsPerRow, _monthRangeSettings.MonthsPerRow)) calendar.MonthRangeSettings.MonthsPerRow = _monthRangeSettings.MonthsPerRow;
			if (!object.Equals(calendar.MonthRangeSettings.NumberOfMonths, _monthRangeSettings.NumberOfMonths)) calendar.MonthRangeSettings.NumberOfMonths = _monthRangeSettings.NumberOfMonths;
			if (!object.Equals(calendar.MonthRangeSettings.ScrollInterval, _monthRangeSettings.ScrollInterval)) calendar.MonthRangeSettings.ScrollInterval = _monthRangeSettings.ScrollInterval;
			// The month range Style is cloned without a null test and must be non-null whenever it
			// differs.
			if (!object.Equals(calendar.MonthRangeSettings.Style, _monthRangeSettings.Style)) calendar.MonthRangeSettings.Style = _monthRangeSettings.Style.Clone() as Style;
			if (!object.Equals(calendar.MonthRangeSettings.TitleFormat, _monthRangeSettings.TitleFormat)) calendar.MonthRangeSettings.TitleFormat = _monthRangeSettings.TitleFormat;
			if (!object.Equals(calendar.MonthRangeSettings.TitleSeparator, _monthRangeSettings.TitleSeparator)) calendar.MonthRangeSettings.TitleSeparator = _monthRangeSettings.TitleSeparator;
			// VisibleRows is the last month range value, so any setter work it does sees the
			// margins, counts and formats above already applied.
			if (!object.Equals(calendar.MonthRangeSettings.VisibleRows, _monthRangeSettings.VisibleRows)) calendar.MonthRangeSettings.VisibleRows = _monthRangeSettings.VisibleRows;

			// Month settings start here. They include the nested DaySettings, which is handled
			// like the list view's CellSettings: members are set on the calendar's existing
			// object.
			if (!object.Equals(calendar.MonthSettings.ContentsMargin, _monthSettings.ContentsMargin)) calendar.MonthSettings.ContentsMargin = _monthSettings.ContentsMargin;
			if (!object.Equals(calendar.MonthSettings.DayOfWeekFormat, _monthSettings.DayOfWeekFormat)) calendar.MonthSettings.DayOfWeekFormat = _monthSettings.DayOfWeekFormat;
			// Both calendar.MonthSettings.DaySettings and _monthSettings.DaySettings must be
			// non-null, since each line reads through them.
			if (!object.Equals(calendar.MonthSettings.DaySettings.FirstDayOfMonthFormat, _monthSettings.DaySettings.FirstDayOfMonthFormat)) calendar.MonthSettings.DaySettings.FirstDayOfMonthFormat = _monthSettings.DaySettings.FirstDayOfMonthFormat;
			if (!object.Equals(calendar.MonthSettings.DaySettings.FirstDayOfYearFormat, _monthSettings.DaySettings.FirstDayOfYearFormat)) calendar.MonthSettings.DaySettings.FirstDayOfYearFormat = _monthSettings.DaySettings.FirstDayOfYearFormat;
			if (!object.Equals(calendar.MonthSettings.DaySettings.GeneralFormat, _monthSettings.DaySettings.GeneralFormat)) calendar.MonthSettings.DaySettings.GeneralFormat = _monthSettings.DaySettings.GeneralFormat;
			if (!object.Equals(calendar.MonthSettings.DaySettings.HeaderPosition, _monthSettings.DaySettings.HeaderPosition)) calendar.MonthSettings.DaySettings.HeaderPosition = _monthSettings.DaySettings.HeaderPosition;
			if (!object.Equals(calendar.MonthSettings.DaySettings.HeaderSize, _monthSettings.DaySettings.HeaderSize)) calendar.MonthSettings.DaySettings.HeaderSize = _monthSettings.DaySettings.HeaderSize;
			if (!object.Equals(calendar.MonthSettings.DaySettings.Margin, _monthSettings.DaySettings.Margin)) calendar.MonthSettings.DaySettings.Margin = _monthSettings.DaySettings.Margin;
			if (!object.Equals(calendar.MonthSettings.DaySettings.RotateHeader, _monthSettings.DaySettings.RotateHeader)) calendar.MonthSettings.DaySettings.RotateHeader = _monthSettings.DaySettings.RotateHeader;
			if (!object.Equals(calendar.MonthSettings.DaySettings.ShowToday, _monthSettings.DaySettings.ShowToday)) calendar.MonthSettings.DaySettings.ShowToday = _monthSettings.DaySettings.ShowToday;
			// The day style is cloned without a null test; a null stored style that differs from
			// the calendar's throws NullReferenceException here.
			if (!object.Equals(calendar.MonthSettings.DaySettings.Style, _monthSettings.DaySettings.Style)) calendar.MonthSettings.DaySettings.Style = _monthSettings.DaySettings.Style.Clone() as Style;
			if (!object.Equals(calendar.MonthSettings.DaySettings.TodayColor, _monthSettings.DaySettings.TodayColor)) calendar.MonthSettings.DaySettings.TodayColor = _monthSettings.DaySettings.TodayColor;
			if (!object.Equals(calendar.MonthSettings.DaySettings.TodayFillColor, _monthSettings.DaySettings.TodayFillColor)) calendar.MonthSettings.DaySettings.TodayFillColor = _monthSettings.DaySettings.TodayFillColor;
			if (!object.Equals(calendar.MonthSettings.DaySpacing, _monthSettings.DaySpacing)) calendar.MonthSettings.DaySpacing = _monthSettings.DaySpacing;
			if (!object.Equals(calendar.MonthSettings.HeaderShadowColor, _monthSettings.HeaderShadowColor)) calendar.MonthSettings.HeaderShadowColor = _monthSettings.HeaderShadowColor;
			if (!object.Equals(calendar.MonthSettings.HeaderShadowOffset, _monthSettings.HeaderShadowOffset)) calendar.MonthSettings.HeaderShadowOffset = _monthSettings.HeaderShadowOffset;
			if (!object.Equals(calendar.MonthSettings.HeaderShadowStyle, _monthSettings.HeaderShadowStyle)) calendar.MonthSettings.HeaderShadowStyle = _monthSettings.HeaderShadowStyle;
			if (!object.Equals(calendar.MonthSettings.HeaderSpacing, _monthSettings.HeaderSpacing)) calendar.MonthSettings.HeaderSpacing = _monthSettings.HeaderSpacing;
			// HeaderStyle, like WeekHeaderStyle below, is assigned directly and not cloned.
			if (!object.Equals(calendar.MonthSettings.HeaderStyle, _monthSettings.HeaderStyle)) calendar.MonthSettings.HeaderStyle = _monthSettings.HeaderStyle;
			// LeadingWeekCount is set here, but TrailingWeekCount and HideTrailingWeeks come much
			// later in the group. Setters for those later properties see the new leading count,
			// while the leading count's setter sees the old trailing values.
			if (!object.Equals(calendar.MonthSettings.LeadingWeekCount, _monthSettings.LeadingWeekCount)) calendar.MonthSettings.LeadingWeekCount = _monthSettings.LeadingWeekCount;
			if (!object.Equals(calendar.MonthSettings.MainHeaderHeight, _monthSettings.MainHeaderHeight)) calendar.MonthSettings.MainHeaderHeight = _monthSettings.MainHeaderHeight;
			if (!object.Equals(calendar.MonthSettings.Margin, _monthSettings.Margin)) calendar.MonthSettings.Margin = _monthSettings.Margin;
			// PaddingDaysStyle is cloned without a null test before ShowPaddingDays is compared.
			// The stored style must be non-null whenever it differs, whether or not padding days
			// are shown.
			if (!object.Equals(calendar.MonthSettings.PaddingDaysStyle, _monthSettings.PaddingDaysStyle)) calendar.MonthSettings.PaddingDaysStyle = _monthSettings.PaddingDaysStyle.Clone() as Style;
			if (!object.Equals(calendar.MonthSettings.RotateWeekHeaderTexts, _monthSettings.RotateWeekHeaderTexts)) calendar.MonthSettings.RotateWeekHeaderTexts = _monthSettings.RotateWeekHeaderTexts;
			if (!object.Equals(calendar.MonthSettings.ShowDayOfWeek, _monthSettings.ShowDayOfWeek)) calendar.MonthSettings.ShowDayOfWeek = _monthSettings.ShowDayOfWeek;
			if (!object.Equals(calendar.MonthSettings.ShowPaddingDays, _monthSettings.ShowPaddingDays)) calendar.MonthSettings.ShowPaddingDays = _monthSettings.ShowPaddingDays;
			// The month Style is cloned without a null test and must be non-null whenever it
			// differs.
			if (!object.Equals(calendar.MonthSettings.Style, _monthSettings.Style)) calendar.MonthSettings.Style = _monthSettings.Style.Clone() as Style;
			if (!object.Equals(calendar.MonthSettings.SubHeaderHeight, _monthSettings.SubHeaderHeight)) calendar.MonthSettings.SubHeaderHeight = _monthSettings.SubHeaderHeight;
			if (!object.Equals(calendar.MonthSettings.TitleFormat, _monthSettings.TitleFormat)) calendar.MonthSettings.TitleFormat = _monthSettings.TitleFormat;
			if (!object.Equals(calendar.MonthSettings.TrailingWeekCount, _monthSettings.TrailingWeekCount)) calendar.MonthSettings.TrailingWeekCount = _monthSettings.TrailingWeekCount;
			if (!object.Equals(calendar.MonthSettings.WeekHeaderFormat, _monthSettings.WeekHeaderFormat)) calendar.MonthSettings.WeekHeaderFormat = _monthSettings.WeekHeaderFormat;
			// WeekHeaderStyle is assigned directly; if it is a reference type, the calendar and
			// this theme share the instance.
			if (!object.Equals(calendar.MonthSettings.WeekHeaderStyle, _monthSettings.WeekHeaderStyle)) calendar.MonthSettings.WeekHeaderStyle = _monthSettings.WeekHeaderStyle;
			if (!object.Equals(calendar.MonthSettings.WeekNumbersHeaderWidth, _monthSettings.WeekNumbersHeaderWidth)) calendar.MonthSettings.WeekNumbersHeaderWidth = _monthSettings.WeekNumbersHeaderWidth;
            // CellLayout, HideTrailingWeeks, ShowPaddingItems and FilterWeekends are the final
            // month values. They are compared and assigned after every other month and day
            // property, in this order.
            if (!object.Equals(calendar.MonthSettings.CellLayout, _monthSettings.CellLayout)) calendar.MonthSettings.CellLayout = _monthSettings.CellLayout;
            if (!object.Equals(calendar.MonthSettings.HideTrailingWeeks, _monthSettings.HideTrailingWeeks)) calendar.MonthSettings.HideTrailingWeeks = _monthSettings.HideTrailingWeeks;
            if (!object.Equals(calendar.MonthSettings.ShowPaddingItems, _monthSettings.ShowPaddingItems)) calendar.MonthSettings.ShowPaddingItems = _monthSettings.ShowPaddingItems;
            if (!object.Equals(calendar.MonthSettings.FilterWeekends, _monthSettings.FilterWeekends)) calendar.MonthSettings.FilterWeekends = _monthSettings.FilterWeekends;
			
			// Resource view settings start with the bottom timeline. The bottom, middle and top
			// timeline objects each receive the same twelve properties in the same order. Between
			// them come row-level resource view properties, so the bottom timeline is fully set
			// before the middle one, and the middle before the top.
			if (!object.Equals(calendar.ResourceViewSettings.BottomTimelineSettings.Format, _resourceViewSettings.BottomTimelineSettings.Format)) calendar.ResourceViewSettings.BottomTimelineSettings.Format = _resourceViewSettings.BottomTimelineSettings.Format;
			if (!object.Equals(calendar.ResourceViewSettings.BottomTimelineSettings.ShowTicks, _resourceViewSettings.BottomTimelineSettings.ShowTicks)) calendar.ResourceViewSettings.BottomTimelineSettings.ShowTicks = _resourceViewSettings.BottomTimelineSettings.ShowTicks;
			if (!object.Equals(calendar.ResourceViewSettings.BottomTimelineSettings.Size, _resourceViewSettings.BottomTimelineSettings.Size)) calendar.ResourceViewSettings.BottomTimelineSettings.Size = _resourceViewSettings.BottomTimelineSettings.Size;
			if (!object.Equals(calendar.ResourceViewSettings.BottomTimelineSettings.SpanCellCount, _resourceViewSettings.BottomTimelineSettings.SpanCellCount)) calendar.ResourceViewSettings.BottomTimelineSettings.SpanCellCount = _resourceViewSettings.BottomTimelineSettings.SpanCellCount;
			// SpanTexts is assigned directly. If its type is a reference type such as a
			// collection, the calendar and this theme then share that instance, and object.Equals
			// compares it with that type's Equals, which is by reference unless overridden.
			if (!object.Equals(calendar.ResourceViewSettings.BottomTimelineSettings.SpanTexts, _resourceViewSettings.BottomTimelineSettings.SpanTexts)) calendar.ResourceViewSettings.BottomTimelineSettings.SpanTexts = _resourceViewSettings.BottomTimelineSettings.SpanTexts;
			// The timeline Style is cloned without a null test and must be non-null whenever it
			// differs. The middle and top timeline styles below follow the same rule.
			if (!object.Equals(calendar.ResourceViewSettings.BottomTimelineSettings.Style, _resourceViewSettings.BottomTimelineSettings.Style)) calendar.ResourceViewSettings.BottomTimelineSettings.Style = _resourceViewSettings.BottomTimelineSettings.Style.Clone() as Style;
			if (!object.Equals(calendar.ResourceViewSettings.BottomTimelineSettings.TickSize, _resourceViewSettings.BottomTimelineSettings.TickSize)) calendar.ResourceViewSettings.BottomTimelineSettings.TickSize = _resourceViewSettings.BottomTimelineSettings.TickSize;
			if (!object.Equals(calendar.ResourceViewSettings.BottomTimelineSettings.Unit, _resourceViewSettings.BottomTimelineSettings.Unit)) calendar.ResourceViewSettings.BottomTimelineSettings.Unit = _resourceViewSettings.BottomTimelineSettings.Unit;
			if (!object.Equals(calendar.ResourceViewSettings.BottomTimelineSettings.UnitCount, _resourceViewSettings.BottomTimelineSettings.UnitCount)) calendar.ResourceViewSettings.BottomTimelineSettings.UnitCount = _resourceViewSettings.BottomTimelineSettings.UnitCount;

			// ShowCurrentTime, NowColor and NowFillColor are compared and set independently, so a
			// stored color is applied even when ShowCurrentTime is false.
			if (!object.Equals(calendar.ResourceViewSettings.BottomTimelineSettings.ShowCurrentTime, _resourceViewSettings.BottomTimelineSettings.ShowCurrentTime)) calendar.ResourceViewSettings.BottomTimelineSettings.ShowCurrentTime = _resourceViewSettings.BottomTimelineSettings.ShowCurrentTime;
			if (!object.Equals(calendar.ResourceViewSettings.BottomTimelineSettings.NowColor, _resourceViewSettings.BottomTimelineSettings.NowColor)) calendar.ResourceViewSettings.BottomTimelineSettings.NowColor = _resourceViewSettings.BottomTimelineSettings.NowColor;
			if (!object.Equals(calendar.ResourceViewSettings.BottomTimelineSettings.NowFillColor, _resourceViewSettings.BottomTimelineSettings.NowFillColor)) calendar.ResourceViewSettings.BottomTimelineSettings.NowFillColor = _resourceViewSettings.BottomTimelineSettings.NowFillColor;

			// Row-level resource view properties follow the bottom timeline; each needs
			// calendar.ResourceViewSettings and _resourceViewSettings to be non-null.
			if (!object.Equals(calendar.ResourceViewSettings.ExpandableRows, _resourceViewSettings.ExpandableRows)) calendar.ResourceViewSettings.ExpandableRows = _resourceViewSettings.ExpandableRows;
			if (!object.Equals(calendar.ResourceViewSettings.ExpandActiveItemOn, _resourceViewSettings.ExpandActiveItemOn)) calendar.ResourceViewSettings.ExpandActiveItemOn = _resourceViewSettings.ExpandActiveItemOn;
			// GridStyle and InnerGridStyle are assigned directly, without Clone(); if they are
			// reference types, the instance is shared.
			if (!object.Equals(calendar.ResourceViewSettings.GridStyle, _resourceViewSettings.GridStyle)) calendar.ResourceViewSettings.GridStyle = _resourceViewSettings.GridStyle;
			if (!object.Equals(calendar.ResourceViewSettings.GroupRowHeader, _resourceViewSettings.GroupRowHeader)) calendar.ResourceViewSettings.GroupRowHeader = _resourceViewSettings.GroupRowHeader;
			if (!object.Equals(calendar.ResourceViewSettings.HeaderShadowColor, _resourceViewSettings.HeaderShadowColor)) calendar.ResourceViewSettings.HeaderShadowColor = _resourceViewSettings.HeaderShadowColor;
			if (!object.Equals(calendar.ResourceViewSettings.HeaderShadowOffset, _resourceViewSettings.HeaderShadowOffset)) calendar.ResourceViewSettings.HeaderShadowOffset = _resourceViewSettings.HeaderShadowOffset;
			if (!object.Equals(calendar.ResourceViewSettings.HeaderShadowStyle, _resourceViewSettings.HeaderShadowStyle)) calendar.ResourceViewSettings.HeaderShadowStyle = _resourceViewSettings.HeaderShadowStyle;
			if (!object.Equals(calendar.ResourceViewSettings.HeaderSpacing, _resourceViewSettings.HeaderSpacing)) calendar.ResourceViewSettings.HeaderSpacing = _resourceViewSettings.HeaderSpacing;
			// HiddenDays is assigned directly, with no clone.
			if (!object.Equals(calendar.ResourceViewSettings.HiddenDays, _resourceViewSettings.HiddenDays)) calendar.ResourceViewSettings.HiddenDays = _resourceViewSettings.HiddenDays;
			if (!object.Equals(calendar.ResourceViewSettings.InnerGridStyle, _resourceViewSettings.InnerGridStyle)) calendar.ResourceViewSettings.InnerGridStyle = _resourceViewSettings.InnerGridStyle;
			if (!object.Equals(calendar.ResourceViewSettings.LaneSize, _resourceViewSettings.LaneSize)) calendar.ResourceViewSettings.LaneSize = _resourceViewSettings.LaneSize;
			// The middle timeline receives the same twelve properties as the bottom one. Its Style
			// is cloned without a null test, and its other values are assigned directly.
			if (!object.Equals(calendar.ResourceViewSettings.MiddleTimelineSettings.Format, _resourceViewSettings.MiddleTimelineSettings.Format)) calendar.ResourceViewSettings.MiddleTimelineSettings.Format = _resourceViewSettings.MiddleTimelineSettings.Format;
			if (!object.Equals(calendar.ResourceViewSettings.MiddleTimelineSettings.ShowTicks, _resourceViewSettings.MiddleTimelineSettings.ShowTicks)) calendar.ResourceViewSettings.MiddleTimelineSettings.ShowTicks = _resourceViewSettings.MiddleTimelineSettings.ShowTicks;
			if (!object.Equals(calendar.ResourceViewSettings.MiddleTimelineSettings.Size, _resourceViewSettings.MiddleTimelineSettings.Size)) calendar.ResourceViewSettings.MiddleTimelineSettings.Size = _resourceViewSettings.MiddleTimelineSettings.Size;
			if (!object.Equals(calendar.ResourceViewSettings.MiddleTimelineSettings.SpanCellCount, _resourceViewSettings.MiddleTimelineSettings.SpanCellCount)) calendar.ResourceViewSettings.MiddleTimelineSettings.SpanCellCount = _resourceViewSettings.MiddleTimelineSettings.SpanCellCount;
			if (!object.Equals(calendar.ResourceViewSettings.MiddleTimelineSettings.SpanTexts, _resourceViewSettings.MiddleTimelineSettings.SpanTexts)) calendar.ResourceViewSettings.MiddleTimelineSettings.SpanTexts = _resourceViewSettings.MiddleTimelineSettings.SpanTexts;
			if (!object.Equals(calendar.ResourceViewSettings.MiddleTimelineSettings.Style, _resourceViewSettings.MiddleTimelineSettings.Style)) calendar.ResourceViewSettings.MiddleTimelineSettings.Style = _resourceViewSettings.MiddleTimelineSettings.Style.Clone() as Style;
			if (!object.Equals(calendar.ResourceViewSettings.MiddleTimelineSettings.TickSize, _resourceViewSettings.MiddleTimelineSettings.TickSize)) calendar.ResourceViewSettings.MiddleTimelineSettings.TickSize = _resourceViewSettings.MiddleTimelineSettings.TickSize;
			if (!object.Equals(calendar.ResourceViewSettings.MiddleTimelineSettings.Unit, _resourceViewSettings.MiddleTimelineSettings.Unit)) calendar.ResourceViewSettings.MiddleTimelineSettings.Unit = _resourceViewSettings.MiddleTimelineSettings.Unit;
			if (!object.Equals(calendar.ResourceViewSettings.MiddleTimelineSettings.UnitCount, _resourceViewSettings.MiddleTimelineSettings.UnitCount)) calendar.ResourceViewSettings.MiddleTimelineSettings.UnitCount = _resourceViewSettings.MiddleTimelineSettings.UnitCount;

			if (!object.Equals(calendar.ResourceViewSettings.MiddleTimelineSettings.ShowCurrentTime, _resourceViewSettings.MiddleTimelineSettings.ShowCurrentTime)) calendar.ResourceViewSettings.MiddleTimelineSettings.ShowCurrentTime = _resourceViewSettings.MiddleTimelineSettings.ShowCurrentTime;
			if (!object.Equals(calendar.ResourceViewSettings.MiddleTimelineSettings.NowColor, _resourceViewSettings.MiddleTimelineSettings.NowColor)) calendar.ResourceViewSettings.MiddleTimelineSettings.NowColor = _resourceViewSettings.MiddleTimelineSettings.NowColor;
			if (!object.Equals(calendar.ResourceViewSettings.MiddleTimelineSettings.NowFillColor, _resourceViewSettings.MiddleTimelineSettings.NowFillColor)) calendar.ResourceViewSettings.MiddleTimelineSettings.NowFillColor = _resourceViewSettings.MiddleTimelineSettings.NowFillColor;

			// MinItemSize is set here, while MaxItemSize comes much later. A setter that checks
			// one against the other sees the calendar's old maximum when the new minimum is
			// assigned. Example: calendar minimum 10 and maximum 20, stored 25 and 40. The
			// calendar passes through 25 and 20 before reaching 25 and 40.
			if (!object.Equals(calendar.ResourceViewSettings.MinItemSize, _resourceViewSettings.MinItemSize)) calendar.ResourceViewSettings.MinItemSize = _resourceViewSettings.MinItemSize;
			if (!object.Equals(calendar.ResourceViewSettings.MinResourceLength, _resourceViewSettings.MinResourceLength)) calendar.ResourceViewSettings.MinResourceLength = _resourceViewSettings.MinResourceLength;
			if (!object.Equals(calendar.ResourceViewSettings.MinRowSize, _resourceViewSettings.MinRowSize)) calendar.ResourceViewSettings.MinRowSize = _resourceViewSettings.MinRowSize;
			// ResourceLengthMethod and ResourceResizeMethod are assigned directly after the
			// minimum sizes.
			if (!object.Equals(calendar.ResourceViewSettings.ResourceLengthMethod, _resourceViewSettings.ResourceLengthMethod)) calendar.ResourceViewSettings.ResourceLengthMethod = _resourceViewSettings.ResourceLengthMethod;
			if (!object.Equals(calendar.ResourceViewSettings.ResourceResizeMethod, _resourceViewSettings.ResourceResizeMethod)) calendar.ResourceViewSettings.ResourceResizeMethod = _resourceViewSettings.ResourceResizeMethod;
			if (!object.Equals(calendar.ResourceViewSettings.RowHeaderSize, _resourceViewSettings.RowHeaderSize)) calendar.ResourceViewSettings.RowHeaderSize = _resourceViewSettings.RowHeaderSize;
			if (!object.Equals(calendar.ResourceViewSettings.ScrollStep, _resourceViewSettings.ScrollStep)) calendar.ResourceViewSettings.ScrollStep = _resourceViewSettings.ScrollStep;
			if (!object.Equals(calendar.ResourceViewSettings.ShowPaddingDates, _resourceViewSettings.ShowPaddingDates)) calendar.ResourceViewSettings.ShowPaddingDates = _resourceViewSettings.ShowPaddingDates;
			if (!object.Equals(calendar.ResourceViewSettings.ShowResourceDuration, _resourceViewSettings.ShowResourceDuration)) calendar.ResourceViewSettings.ShowResourceDuration = _resourceViewSettings.ShowResourceDuration;
			if (!object.Equals(calendar.ResourceViewSettings.ShowSubTicks, _resourceViewSettings.ShowSubTicks)) calendar.ResourceViewSettings.ShowSubTicks = _resourceViewSettings.ShowSubTicks;
			if (!object.Equals(calendar.ResourceViewSettings.SnapUnit, _resourceViewSettings.SnapUnit)) calendar.ResourceViewSettings.SnapUnit = _resourceViewSettings.SnapUnit;
			// SnapUnit is written before SnapUnitCount, so the count's setter sees the new unit.
			if (!object.Equals(calendar.ResourceViewSettings.SnapUnitCount, _resourceViewSettings.SnapUnitCount)) calendar.ResourceViewSettings.SnapUnitCount = _resourceViewSettings.SnapUnitCount;
			// The resource view Style is cloned without a null test and must be non-null whenever
			// it differs.
			if (!object.Equals(calendar.ResourceViewSettings.Style, _resourceViewSettings.Style)) calendar.ResourceViewSettings.Style = _resourceViewSettings.Style.Clone() as Style;
			if (!object.Equals(calendar.ResourceViewSettings.SubTickSize, _resourceViewSettings.SubTickSize)) calendar.ResourceViewSettings.SubTickSize = _resourceViewSettings.SubTickSize;
			// Timelines and TimelineScale are assigned before the top timeline's settings, so
			// those settings are applied after these two values are already in place.
			if (!object.Equals(calendar.ResourceViewSettings.Timelines, _resourceViewSettings.Timelines)) calendar.ResourceViewSettings.Timelines = _resourceViewSettings.Timelines;
			if (!object.Equals(calendar.ResourceViewSettings.TimelineScale, _resourceViewSettings.TimelineScale)) calendar.ResourceViewSettings.TimelineScale = _resourceViewSettings.TimelineScale;
			// The top timeline is the last of the three to receive the twelve timeline properties,
			// again with its Style cloned and everything else assigned directly.
			if (!object.Equals(calendar.ResourceViewSettings.TopTimelineSettings.Format, _resourceViewSettings.TopTimelineSettings.Format)) calendar.ResourceViewSettings.TopTimelineSettings.Format = _resourceViewSettings.TopTimelineSettings.Format;
			if (!object.Equals(calendar.ResourceViewSettings.TopTimelineSettings.ShowTicks, _resourceViewSettings.TopTimelineSettings.ShowTicks)) calendar.ResourceViewSettings.TopTimelineSettings.ShowTicks = _resourceViewSettings.TopTimelineSettings.ShowTicks;
			if (!object.Equals(calendar.ResourceViewSettings.TopTimelineSettings.Size, _resourceViewSettings.TopTimelineSettings.Size)) calendar.ResourceViewSettings.TopTimelineSettings.Size = _resourceViewSettings.TopTimelineSettings.Size;
			if (!object.Equals(calendar.ResourceViewSettings.TopTimelineSettings.SpanCellCount, _resourceViewSettings.TopTimelineSettings.SpanCellCount)) calendar.ResourceViewSettings.TopTimelineSettings.SpanCellCount = _resourceViewSettings.TopTimelineSettings.SpanCellCount;
			if (!object.Equals(calendar.ResourceViewSettings.TopTimelineSettings.SpanTexts, _resourceViewSettings.TopTimelineSettings.SpanTexts)) calendar.ResourceViewSettings.TopTimelineSettings.SpanTexts = _resourceViewSettings.TopTimelineSettings.SpanTexts;
			if (!object.Equals(calendar.ResourceViewSettings.TopTimelineSettings.Style, _resourceViewSettings.TopTimelineSettings.Style)) calendar.ResourceViewSettings.TopTimelineSettings.Style = _resourceViewSettings.TopTimelineSettings.Style.Clone() as Style;
			if (!object.Equals(calendar.ResourceViewSettings.TopTimelineSettings.TickSize, _resourceViewSettings.TopTimelineSettings.TickSize)) calendar.ResourceViewSettings.TopTimelineSettings.TickSize = _resourceViewSettings.TopTimelineSettings.TickSize;
			if (!object.Equals(calendar.ResourceViewSettings.TopTimelineSettings.Unit, _resourceViewSettings.TopTimelineSettings.Unit)) calendar.ResourceViewSettings.TopTimelineSettings.Unit = _resourceViewSettings.TopTimelineSettings.Unit;
			if (!object.Equals(calendar.ResourceViewSettings.TopTimelineSettings.UnitCount, _resourceViewSettings.TopTimelineSettings.UnitCount)) calendar.ResourceViewSettings.TopTimelineSettings.UnitCount = _resourceViewSettings.TopTimelineSettings.UnitCount;

			if (!object.Equals(calendar.ResourceViewSettings.TopTimelineSettings.ShowCurrentTime, _resourceViewSettings.TopTimelineSettings.ShowCurrentTime)) calendar.ResourceViewSettings.TopTimelineSettings.ShowCurrentTime = _resourceViewSettings.TopTimelineSettings.ShowCurrentTime;
			if (!object.Equals(calendar.ResourceViewSettings.TopTimelineSettings.NowColor, _resourceViewSettings.TopTimelineSettings.NowColor)) calendar.ResourceViewSettings.TopTimelineSettings.NowColor = _resourceViewSettings.TopTimelineSettings.NowColor;
			if (!object.Equals(calendar.ResourceViewSettings.TopTimelineSettings.NowFillColor, _resourceViewSettings.TopTimelineSettings.NowFillColor)) calendar.ResourceViewSettings.TopTimelineSettings.NowFillColor = _resourceViewSettings.TopTimelineSettings.NowFillColor;

			// ViewStyle is assigned directly, without Clone().
			if (!object.Equals(calendar.ResourceViewSettings.ViewStyle, _resourceViewSettings.ViewStyle)) calendar.ResourceViewSettings.ViewStyle = _resourceViewSettings.ViewStyle;
			// VisibleEndTime is set before VisibleStartTime. If the calendar holds start S1 and
			// end E1 and the stored values are S2 and E2, the calendar passes through S1 with E2
			// before reaching S2 with E2. A setter that compares the pair sees that intermediate
			// state.
			if (!object.Equals(calendar.ResourceViewSettings.VisibleEndTime, _resourceViewSettings.VisibleEndTime)) calendar.ResourceViewSettings.VisibleEndTime = _resourceViewSettings.VisibleEndTime;
			if (!object.Equals(calendar.ResourceViewSettings.VisibleRows, _resourceViewSettings.VisibleRows)) calendar.ResourceViewSettings.VisibleRows = _resourceViewSettings.VisibleRows;
			if (!object.Equals(calendar.ResourceViewSettings.VisibleStartTime, _resourceViewSettings.VisibleStartTime)) calendar.ResourceViewSettings.VisibleStartTime = _resourceViewSettings.VisibleStartTime;
			// WeekendStyle is cloned without a null test and must be non-null whenever it differs.
			if (!object.Equals(calendar.ResourceViewSettings.WeekendStyle, _resourceViewSettings.WeekendStyle)) calendar.ResourceViewSettings.WeekendStyle = _resourceViewSettings.WeekendStyle.Clone() as Style;
			if (!object.Equals(calendar.ResourceViewSettings.CellOffset, _resourceViewSettings.CellOffset)) calendar.ResourceViewSettings.CellOffset = _resourceViewSettings.CellOffset;
			// MaxItemSize comes after CellOffset and far after MinItemSize, in the order traced
			// above.
			if (!object.Equals(calendar.ResourceViewSettings.MaxItemSize, _resourceViewSettings.MaxItemSize)) calendar.ResourceViewSettings.MaxItemSize = _resourceViewSettings.MaxItemSize;
			// EnableRowTitleFormat is assigned before RowTitleFormat, so the format string's
			// setter runs with the flag already updated.
			if (!object.Equals(calendar.ResourceViewSettings.EnableRowTitleFormat, _resourceViewSettings.EnableRowTitleFormat)) calendar.ResourceViewSettings.EnableRowTitleFormat = _resourceViewSettings.EnableRowTitleFormat;
			if (!object.Equals(calendar.ResourceViewSettings.AllowResizeRowHeaders, _resourceViewSettings.AllowResizeRowHeaders)) calendar.ResourceViewSettings.AllowResizeRowHeaders = _resourceViewSettings.AllowResizeRowHeaders;
			if (!object.Equals(calendar.ResourceViewSettings.EnableCollisions, _resourceViewSettings.EnableCollisions)) calendar.ResourceViewSettings.EnableCollisions = _resourceViewSettings.EnableCollisions;
			if (!object.Equals(calendar.ResourceViewSettings.RowTitleFormat, _resourceViewSettings.RowTitleFormat)) calendar.ResourceViewSettings.RowTitleFormat = _resourceViewSettings.RowTitleFormat;

			// Selection values are stored in individual fields rather than in a settings object,
			// and are compared against calendar.Selection, which must be non-null.
			if (!object.Equals(calendar.Selection.AllowMultiple, _selectionAllowMultiple)) calendar.Selection.AllowMultiple = _selectionAllowMultiple;
			if (!object.Equals(calendar.Selection.Enabled, _selectionEnabled)) calendar.Selection.Enabled = _selectionEnabled;
			if (!object.Equals(calendar.Selection.Continuous, _selectionContinuous)) calendar.Selection.Continuous = _selectionContinuous;
			// SelectedElementsStyle is cloned without a null test. _selectionSelectedElementsStyle
			// must be non-null whenever it differs from the calendar's.
			if (!object.Equals(calendar.Selection.SelectedElementsStyle, _selectionSelectedElementsStyle)) calendar.Selection.SelectedElementsStyle = _selectionSelectedElementsStyle.Clone() as Style;
			// Selection.Style is assigned directly, not cloned; if it is a reference type, the
			// instance is shared with the calendar.
			if (!object.Equals(calendar.Selection.Style, _selectionStyle)) calendar.Selection.Style = _selectionStyle;


			// Timetable settings start here, with calendar.TimetableSettings and
			// _timetableSettings both required to be non-null.
			if (!object.Equals(calendar.TimetableSettings.AllowResizeColumns, _timetableSettings.AllowResizeColumns)) calendar.TimetableSettings.AllowResizeColumns = _timetableSettings.AllowResizeColumns;
			if (!object.Equals(calendar.TimetableSettings.CellSize, _timetableSettings.CellSize)) calendar.TimetableSettings.CellSize = _timetableSettings.CellSize;
			// CellStyle is cloned without a null test and must be non-null whenever it differs.
			if (!object.Equals(calendar.TimetableSettings.CellStyle, _timetableSettings.CellStyle)) calendar.TimetableSettings.CellStyle = _timetableSettings.CellStyle.Clone() as Style;
			if (!object.Equals(calendar.TimetableSettings.CellTime, _timetableSettings.CellTime)) calendar.TimetableSettings.CellTime = _timetableSettings.CellTime;
			if (!object.Equals(calendar.TimetableSettings.ColumnBandSize, _timetableSettings.ColumnBandSize)) calendar.TimetableSettings.ColumnBandSize = _timetableSettings.ColumnBandSize;
			// DayHeaderBrush uses the guarded clone, so a stored null clears the calendar's brush
			// instead of throwing.
			if (!object.Equals(calendar.TimetableSettings.DayHeaderBrush, _timetableSettings.DayHeaderBrush)) if (_timetableSettings.DayHeaderBrush != null) calendar.TimetableSettings.DayHeaderBrush = _timetableSettings.DayHeaderBrush.Clone() as MindFusion.Drawing.Brush; else calendar.TimetableSettings.DayHeaderBrush = null;
			if (!object.Equals(calendar.TimetableSettings.DayHeaderMinSize, _timetableSettings.DayHeaderMinSize)) calendar.TimetableSettings.DayHeaderMinSize = _timetableSettings.DayHeaderMinSize;
			if (!object.Equals(calendar.TimetableSettings.EnableAutoDayChange, _timetableSettings.EnableAutoDayChange)) calendar.TimetableSettings.EnableAutoDayChange = _timetableSettings.EnableAutoDayChange;
			if (!object.Equals(calendar.TimetableSettings.EnableCollisions, _timetableSettings.EnableCollisions)) calendar.TimetableSettings.EnableCollisions = _timetableSettings.EnableCollisions;
			if (!object.Equals(calendar.TimetableSettings.EnableDayItems, _timetableSettings.EnableDayItems)) calendar.TimetableSettings.EnableDayItems = _timetableSettings.EnableDayItems;
			if (!object.Equals(calendar.TimetableSettings.EnableSnapping, _timetableSettings.EnableSnapping)) calendar.TimetableSettings.EnableSnapping = _timetableSettings.EnableSnapping;
			// EndTime is assigned here, but StartTime comes much later. If the calendar holds
			// start S1 and end E1 and the stored values are S2 and E2, the calendar passes through
			// S1 with E2 before StartTime is set, and every setter in between runs in that state.
			if (!object.Equals(calendar.TimetableSettings.EndTime, _timetableSettings.EndTime)) calendar.TimetableSettings.EndTime = _timetableSettings.EndTime;
			if (!object.Equals(calendar.TimetableSettings.ExpandActiveItemOn, _timetableSettings.ExpandActiveItemOn)) calendar.TimetableSettings.ExpandActiveItemOn = _timetableSettings.ExpandActiveItemOn;
			if (!object.Equals(calendar.TimetableSettings.GeneralFormat, _timetableSettings.GeneralFormat)) calendar.TimetableSettings.GeneralFormat = _timetableSettings.GeneralFormat;
			// GroupHours is set before GroupHourCount, so the count's setter sees the new grouping
			// flag.
			if (!object.Equals(calendar.TimetableSettings.GroupHours, _timetableSettings.GroupHours)) calendar.TimetableSettings.GroupHours = _timetableSettings.GroupHours;
			if (!object.Equals(calendar.TimetableSettings.GroupHourCount, _timetableSettings.GroupHourCount)) calendar.TimetableSettings.GroupHourCount = _timetableSettings.GroupHourCount;
			if (!object.Equals(calendar.TimetableSettings.HeaderDateFormat, _timetableSettings.HeaderDateFormat)) calendar.TimetableSettings.HeaderDateFormat = _timetableSettings.HeaderDateFormat;
			// The header shadow color, offset and style are assigned directly and independently,
			// as in the other view groups.
			if (!object.Equals(calendar.TimetableSettings.HeaderShadowColor, _timetableSettings.HeaderShadowColor)) calendar.TimetableSettings.HeaderShadowColor = _timetableSettings.HeaderShadowColor;
			if (!object.Equals(calendar.TimetableSettings.HeaderShadowOffset, _timetableSettings.HeaderShadowOffset)) calendar.TimetableSettings.HeaderShadowOffset = _timetableSettings.HeaderShadowOffset;
			if (!object.Equals(calendar.TimetableSettings.HeaderShadowStyle, _timetableSettings.HeaderShadowStyle)) calendar.TimetableSettings.HeaderShadowStyle = _timetableSettings.HeaderShadowStyle;
			if (!object.Equals(calendar.TimetableSettings.ItemOffset, _timetableSettings.ItemOffset)) calendar.TimetableSettings.ItemOffset = _timetableSettings.ItemOffset;
			if (!object.Equals(calendar.TimetableSettings.MainHeaderSize, _timetableSettings.MainHeaderSize)) calendar.TimetableSettings.MainHeaderSize = _timetableSettings.MainHeaderSize;
			if (!object.Equals(calendar.TimetableSettings.MaxAllDayItems, _timetableSettings.MaxAllDayItems)) calendar.TimetableSettings.MaxAllDayItems = _timetableSettings.MaxAllDayItems;
			if (!object.Equals(calendar.TimetableSettings.MinColumnSize, _timetableSettings.MinColumnSize)) calendar.TimetableSettings.MinColumnSize = _timetableSettings.MinColumnSize;
			if (!object.Equals(calendar.TimetableSettings.MinItemSize, _timetableSettings.MinItemSize)) calendar.TimetableSettings.MinItemSize = _timetableSettings.MinItemSize;
			if (!object.Equals(calendar.TimetableSettings.MinuteFormat, _timetableSettings.MinuteFormat)) calendar.TimetableSettings.MinuteFormat = _timetableSettings.MinuteFormat;
			// NowColor and NowFillColor are written before ShowCurrentTime, so the colors are in
			// place when that flag's setter runs.
			if (!object.Equals(calendar.TimetableSettings.NowColor, _timetableSettings.NowColor)) calendar.TimetableSettings.NowColor = _timetableSettings.NowColor;
			if (!object.Equals(calendar.TimetableSettings.NowFillColor, _timetableSettings.NowFillColor)) calendar.TimetableSettings.NowFillColor = _timetableSettings.NowFillColor;
			if (!object.Equals(calendar.TimetableSettings.Orientation, _timetableSettings.Orientation)) calendar.TimetableSettings.Orientation = _timetableSettings.Orientation;
			if (!object.Equals(calendar.TimetableSettings.ReverseGrouping, _timetableSettings.ReverseGrouping)) calendar.TimetableSettings.ReverseGrouping = _timetableSettings.ReverseGrouping;
			if (!object.Equals(calendar.TimetableSettings.RotateHeaderTexts, _timetableSettings.RotateHeaderTexts)) calendar.TimetableSettings.RotateHeaderTexts = _timetableSettings.RotateHeaderTexts;
			if (!object.Equals(calendar.TimetableSettings.RotateTimelineTexts, _timetableSettings.RotateTimelineTexts)) calendar.TimetableSettings.RotateTimelineTexts = _timetableSettings.RotateTimelineTexts;
			if (!object.Equals(calendar.TimetableSettings.ScrollStep, _timetableSettings.ScrollStep)) calendar.TimetableSettings.ScrollStep = _timetableSettings.ScrollStep;
			if (!object.Equals(calendar.TimetableSettings.SecondTimelineOffset, _timetableSettings.SecondTimelineOffset)) calendar.TimetableSettings.SecondTimelineOffset = _timetableSettings.SecondTimelineOffset;
			// SecondTimelineStyle is assigned directly, without Clone(), unlike TimelineStyle
			// further down.
			if (!object.Equals(calendar.TimetableSettings.SecondTimelineStyle, _timetableSettings.SecondTimelineStyle)) calendar.TimetableSettings.SecondTimelineStyle = _timetableSettings.SecondTimelineStyle;
			if (!object.Equals(calendar.TimetableSettings.SelectWholeDayOnHeaderClick, _timetableSettings.SelectWholeDayOnHeaderClick)) calendar.TimetableSettings.SelectWholeDayOnHeaderClick = _timetableSettings.SelectWholeDayOnHeaderClick;
			if (!object.Equals(calendar.TimetableSettings.ShowAM, _timetableSettings.ShowAM)) calendar.TimetableSettings.ShowAM = _timetableSettings.ShowAM;
			if (!object.Equals(calendar.TimetableSettings.ShowCurrentTime, _timetableSettings.ShowCurrentTime)) calendar.TimetableSettings.ShowCurrentTime = _timetableSettings.ShowCurrentTime;
			if (!object.Equals(calendar.TimetableSettings.ShowDayHeader, _timetableSettings.ShowDayHeader)) calendar.TimetableSettings.ShowDayHeader = _timetableSettings.ShowDayHeader;
			if (!object.Equals(calendar.TimetableSettings.ShowItemSpans, _timetableSettings.ShowItemSpans)) calendar.TimetableSettings.ShowItemSpans = _timetableSettings.ShowItemSpans;
			if (!object.Equals(calendar.TimetableSettings.ShowMinutesInHourHeaders, _timetableSettings.ShowMinutesInHourHeaders)) calendar.TimetableSettings.ShowMinutesInHourHeaders = _timetableSettings.ShowMinutesInHourHeaders;
			if (!object.Equals(calendar.TimetableSettings.ShowMoreItemsCue, _timetableSettings.ShowMoreItemsCue)) calendar.TimetableSettings.ShowMoreItemsCue = _timetableSettings.ShowMoreItemsCue;
			if (!object.Equals(calendar.TimetableSettings.ShowNavigationButtons, _timetableSettings.ShowNavigationButtons)) calendar.TimetableSettings.ShowNavigationButtons = _timetableSettings.ShowNavigationButtons;
			if (!object.Equals(calendar.TimetableSettings.ShowPadding, _timetableSettings.ShowPadding)) calendar.TimetableSettings.ShowPadding = _timetableSettings.ShowPadding;
			if (!object.Equals(calendar.TimetableSettings.ShowWorkTime, _timetableSettings.ShowWorkTime)) calendar.TimetableSettings.ShowWorkTime = _timetableSettings.ShowWorkTime;
			if (!object.Equals(calendar.TimetableSettings.SnapInterval, _timetableSettings.SnapInterval)) calendar.TimetableSettings.SnapInterval = _timetableSettings.SnapInterval;
			if (!object.Equals(calendar.TimetableSettings.StartTime, _timetableSettings.StartTime)) calendar.TimetableSettings.StartTime = _timetableSettings.StartTime;
			// The timetable Style is cloned without a null test and must be non-null whenever it
			// differs.
			if (!object.Equals(calendar.TimetableSettings.Style, _timetableSettings.Style)) calendar.TimetableSettings.Style = _timetableSettings.Style.Clone() as Style;
			if (!object.Equals(calendar.TimetableSettings.SubHeaderSize, _timetableSettings.SubHeaderSize)) calendar.TimetableSettings.SubHeaderSize = _timetableSettings.SubHeaderSize;
			if (!object.Equals(calendar.TimetableSettings.TimelineSize, _timetableSettings.TimelineSize)) calendar.TimetableSettings.TimelineSize = _timetableSettings.TimelineSize;
			if (!object.Equals(calendar.TimetableSettings.TimelinePadding, _timetableSettings.TimelinePadding)) calendar.TimetableSettings.TimelinePadding = _timetableSettings.TimelinePadding;
			// TimelineStyle is cloned without a null test, while SecondTimelineStyle above is not
			// cloned at all.
			if (!object.Equals(calendar.TimetableSettings.TimelineStyle, _timetableSettings.TimelineStyle)) calendar.TimetableSettings.TimelineStyle = _timetableSettings.TimelineStyle.Clone() as Style;
			// TwelveHourFormat is set before HourFormat, so the hour format setter runs with the
			// twelve-hour flag already updated.
			if (!object.Equals(calendar.TimetableSettings.TwelveHourFormat, _timetableSettings.TwelveHourFormat)) calendar.TimetableSettings.TwelveHourFormat = _timetableSettings.TwelveHourFormat;
			if (!object.Equals(calendar.TimetableSettings.HourFormat, _timetableSettings.HourFormat)) calendar.TimetableSettings.HourFormat = _timetableSettings.HourFormat;
			// UseZoom is assigned before VisibleColumns, WorkTimeCellStyle and the work hours, and
			// ZoomFactor comes after all of them. The factor's setter therefore sees the new zoom
			// flag.
			if (!object.Equals(calendar.TimetableSettings.UseZoom, _timetableSettings.UseZoom)) calendar.TimetableSettings.UseZoom = _timetableSettings.UseZoom;
			if (!object.Equals(calendar.TimetableSettings.VisibleColumns, _timetableSettings.VisibleColumns)) calendar.TimetableSettings.VisibleColumns = _timetableSettings.VisibleColumns;
			// WorkTimeCellStyle is cloned without a null test and must be non-null whenever it
			// differs.
			if (!object.Equals(calendar.TimetableSettings.WorkTimeCellStyle, _timetableSettings.WorkTimeCellStyle)) calendar.TimetableSettings.WorkTimeCellStyle = _timetableSettings.WorkTimeCellStyle.Clone() as Style;
			// WorkTimeEndHour is set before WorkTimeStartHour. Example: the calendar has 9 to 17
			// and the stored values are 6 to 8. The end becomes 8 while the start is still 9, then
			// the start becomes 6. Any check between the two hours in a setter sees 9 and 8 at
			// that moment.
			if (!object.Equals(calendar.TimetableSettings.WorkTimeEndHour, _timetableSettings.WorkTimeEndHour)) calendar.TimetableSettings.WorkTimeEndHour = _timetableSettings.WorkTimeEndHour;
			if (!object.Equals(calendar.TimetableSettings.WorkTimeStartHour, _timetableSettings.WorkTimeStartHour)) calendar.TimetableSettings.WorkTimeStartHour = _timetableSettings.WorkTimeStartHour;
			if (!object.Equals(calendar.TimetableSettings.ZoomFactor, _timetableSettings.ZoomFactor)) calendar.TimetableSettings.ZoomFactor = _timetableSettings.ZoomFactor;
            // InfoHeaderBrush uses the guarded clone, so a stored null clears it. ShowInfoHeader
            // and InfoHeaderSize are written after the brush.
            if (!object.Equals(calendar.TimetableSettings.InfoHeaderBrush, _timetableSettings.InfoHeaderBrush)) if (_timetableSettings.InfoHeaderBrush != null) calendar.TimetableSettings.InfoHeaderBrush = _timetableSettings.InfoHeaderBrush.Clone() as MindFusion.Drawing.Brush; else calendar.TimetableSettings.InfoHeaderBrush = null;
            if (!object.Equals(calendar.TimetableSettings.ShowInfoHeader, _timetableSettings.ShowInfoHeader)) calendar.TimetableSettings.ShowInfoHeader = _timetableSettings.ShowInfoHeader;
            if (!object.Equals(calendar.TimetableSettings.InfoHeaderSize, _timetableSettings.InfoHeaderSize)) calendar.TimetableSettings.InfoHeaderSize = _timetableSettings.InfoHeaderSize;
            // MaxItemSize is written far after MinItemSize, so the pair passes through an
            // intermediate state, as traced for the resource view sizes.
            if (!object.Equals(calendar.TimetableSettings.MaxItemSize, _timetableSettings.MaxItemSize)) calendar.TimetableSettings.MaxItemSize = _timetableSettings.MaxItemSize;
            if (!object.Equals(calendar.TimetableSettings.EnableWorkOnWeekends, _timetableSettings.EnableWorkOnWeekends)) calendar.TimetableSettings.EnableWorkOnWeekends = _timetableSettings.EnableWorkOnWeekends;

			// Week range settings start here, with calendar.WeekRangeSettings and
			// _weekRangeSettings both required to be non-null.
			if (!object.Equals(calendar.WeekRangeSettings.DayDistance, _weekRangeSettings.DayDistance)) calendar.WeekRangeSettings.DayDistance = _weekRangeSettings.DayDistance;
			if (!object.Equals(calendar.WeekRangeSettings.DayNamesHeaderHeight, _weekRangeSettings.DayNamesHeaderHeight)) calendar.WeekRangeSettings.DayNamesHeaderHeight = _weekRangeSettings.DayNamesHeaderHeight;
			if (!object.Equals(calendar.WeekRangeSettings.DayOfWeekFormat, _weekRangeSettings.DayOfWeekFormat)) calendar.WeekRangeSettings.DayOfWeekFormat = _weekRangeSettings.DayOfWeekFormat;
			// DaySettings receives the same eleven properties as the month and list view cell
			// settings, and both DaySettings objects must be non-null.
			if (!object.Equals(calendar.WeekRangeSettings.DaySettings.FirstDayOfMonthFormat, _weekRangeSettings.DaySettings.FirstDayOfMonthFormat)) calendar.WeekRangeSettings.DaySettings.FirstDayOfMonthFormat = _weekRangeSettings.DaySettings.FirstDayOfMonthFormat;
			if (!object.Equals(calendar.WeekRangeSettings.DaySettings.FirstDayOfYearFormat, _weekRangeSettings.DaySettings.FirstDayOfYearFormat)) calendar.WeekRangeSettings.DaySettings.FirstDayOfYearFormat = _weekRangeSettings.DaySettings.FirstDayOfYearFormat;
			if (!object.Equals(calendar.WeekRangeSettings.DaySettings.GeneralFormat, _weekRangeSettings.DaySettings.GeneralFormat)) calendar.WeekRangeSettings.DaySettings.GeneralFormat = _weekRangeSettings.DaySettings.GeneralFormat;
			if (!object.Equals(calendar.WeekRangeSettings.DaySettings.HeaderPosition, _weekRangeSettings.DaySettings.HeaderPosition)) calendar.WeekRangeSettings.DaySettings.HeaderPosition = _weekRangeSettings.DaySettings.HeaderPosition;
			if (!object.Equals(calendar.WeekRangeSettings.DaySettings.HeaderSize, _weekRangeSettings.DaySettings.HeaderSize)) calendar.WeekRangeSettings.DaySettings.HeaderSize = _weekRangeSettings.DaySettings.HeaderSize;
			if (!object.Equals(calendar.WeekRangeSettings.DaySettings.Margin, _weekRangeSettings.DaySettings.Margin)) calendar.WeekRangeSettings.DaySettings.Margin = _weekRangeSettings.DaySettings.Margin;
			if (!object.Equals(calendar.WeekRangeSettings.DaySettings.RotateHeader, _weekRangeSettings.DaySettings.RotateHeader)) calendar.WeekRangeSettings.DaySettings.RotateHeader = _weekRangeSettings.DaySettings.RotateHeader;
			if (!object.Equals(calendar.WeekRangeSettings.DaySettings.ShowToday, _weekRangeSettings.DaySettings.ShowToday)) calendar.WeekRangeSettings.DaySettings.ShowToday = _weekRangeSettings.DaySettings.ShowToday;
			// The day style is cloned without a null test and must be non-null whenever it
			// differs.
			if (!object.Equals(calendar.WeekRangeSettings.DaySettings.Style, _weekRangeSettings.DaySettings.Style)) calendar.WeekRangeSettings.DaySettings.Style = _weekRangeSettings.DaySettings.Style.Clone() as Style;
			if (!object.Equals(calendar.WeekRangeSettings.DaySettings.TodayColor, _weekRangeSettings.DaySettings.TodayColor)) calendar.WeekRangeSettings.DaySettings.TodayColor = _weekRangeSettings.DaySettings.TodayColor;
			if (!object.Equals(calendar.WeekRangeSettings.DaySettings.TodayFillColor, _weekRangeSettings.DaySettings.TodayFillColor)) calendar.WeekRangeSettings.DaySettings.TodayFillColor = _weekRangeSettings.DaySettings.TodayFillColor;
			// EvenMonthsBrush uses the guarded clone, so a stored null clears the calendar's
			// brush.
			if (!object.Equals(calendar.WeekRangeSettings.EvenMonthsBrush, _weekRangeSettings.EvenMonthsBrush)) if (_weekRangeSettings.EvenMonthsBrush != null) calendar.WeekRangeSettings.EvenMonthsBrush = _weekRangeSettings.EvenMonthsBrush.Clone() as MindFusion.Drawing.Brush; else calendar.WeekRangeSettings.EvenMonthsBrush = null;
			if (!object.Equals(calendar.WeekRangeSettings.GroupWeekends, _weekRangeSettings.GroupWeekends)) calendar.WeekRangeSettings.GroupWeekends = _weekRangeSettings.GroupWeekends;
			if (!object.Equals(calendar.WeekRangeSettings.GroupWeekendsTitleSeparator, _weekRangeSettings.GroupWeekendsTitleSeparator)) calendar.WeekRangeSettings.GroupWeekendsTitleSeparator = _weekRangeSettings.GroupWeekendsTitleSeparator;
			if (!object.Equals(calendar.WeekRangeSettings.HeaderShadowColor, _weekRangeSettings.HeaderShadowColor)) calendar.WeekRangeSettings.HeaderShadowColor = _weekRangeSettings.HeaderShadowColor;
			if (!object.Equals(calendar.WeekRangeSettings.HeaderShadowOffset, _weekRangeSettings.HeaderShadowOffset)) calendar.WeekRangeSettings.HeaderShadowOffset = _weekRangeSettings.HeaderShadowOffset;
			if (!object.Equals(calendar.WeekRangeSettings.HeaderShadowStyle, _weekRangeSettings.HeaderShadowStyle)) calendar.WeekRangeSettings.HeaderShadowStyle = _weekRangeSettings.HeaderShadowStyle;
			// HeaderStyle is assigned directly, not cloned.
			if (!object.Equals(calendar.WeekRangeSettings.HeaderStyle, _weekRangeSettings.HeaderStyle)) calendar.WeekRangeSettings.HeaderStyle = _weekRangeSettings.HeaderStyle;
			if (!object.Equals(calendar.WeekRangeSettings.Margin, _weekRangeSettings.Margin)) calendar.WeekRangeSettings.Margin = _weekRangeSettings.Margin;
			// OddMonthsBrush is handled like EvenMonthsBrush: cloned when non-null, cleared when
			// null.
			if (!object.Equals(calendar.WeekRangeSettings.OddMonthsBrush, _weekRangeSettings.OddMonthsBrush)) if (_weekRangeSettings.OddMonthsBrush != null) calendar.WeekRangeSettings.OddMonthsBrush = _weekRangeSettings.OddMonthsBrush.Clone() as MindFusion.Drawing.Brush; else calendar.WeekRangeSettings.OddMonthsBrush = null;
			if (!object.Equals(calendar.WeekRangeSettings.ReferenceHeaderHeight, _weekRangeSettings.ReferenceHeaderHeight)) calendar.WeekRangeSettings.ReferenceHeaderHeight = _weekRangeSettings.ReferenceHeaderHeight;
			if (!object.Equals(calendar.WeekRangeSettings.ShowDayOfWeek, _weekRangeSettings.ShowDayOfWeek)) calendar.WeekRangeSettings.ShowDayOfWeek = _weekRangeSettings.ShowDayOfWeek;
			// The week range Style is cloned without a null test and must be non-null whenever it
			// differs.
			if (!object.Equals(calendar.WeekRangeSettings.Style, _weekRangeSettings.Style)) calendar.WeekRangeSettings.Style = _weekRangeSettings.Style.Clone() as Style;
			if (!object.Equals(calendar.WeekRangeSettings.TimePeriodHeaderHeight, _weekRangeSettings.TimePeriodHeaderHeight)) calendar.WeekRangeSettings.TimePeriodHeaderHeight = _weekRangeSettings.TimePeriodHeaderHeight;
			if (!object.Equals(calendar.WeekRangeSettings.TitleFormat, _weekRangeSettings.TitleFormat)) calendar.WeekRangeSettings.TitleFormat = _weekRangeSettings.TitleFormat;
			if (!object.Equals(calendar.WeekRangeSettings.TitleSeparator, _weekRangeSettings.TitleSeparator)) calendar.WeekRangeSettings.TitleSeparator = _weekRangeSettings.TitleSeparator;
			// ViewStyle is assigned directly, before VisibleColumns and VisibleRows.
			if (!object.Equals(calendar.WeekRangeSettings.ViewStyle, _weekRangeSettings.ViewStyle)) calendar.WeekRangeSettings.ViewStyle = _weekRangeSettings.ViewStyle;
			if (!object.Equals(calendar.WeekRangeSettings.VisibleColumns, _weekRangeSettings.VisibleColumns)) calendar.WeekRangeSettings.VisibleColumns = _weekRangeSettings.VisibleColumns;
			// VisibleRows is the final assignment. No try/catch surrounds these steps, so an
			// exception at any earlier point leaves every property set before it applied, and
			// every later one unchanged.
			if (!object.Equals(calendar.WeekRangeSettings.VisibleRows, _weekRangeSettings.VisibleRows)) calendar.WeekRangeSettings.VisibleRows = _weekRangeSettings.VisibleRows;
		}
	}
}
