using MindFusion.Common.WinForms;
using MindFusion.Common.WinForms.Editors;
using MindFusion.Common.WinForms.TypeConverters;
using MindFusion.Scheduling.WinForms.Print;

namespace MindFusion.Scheduling.WinForms.Tools.ThemeEditor
{
    public partial class EditableTheme
    {
        /// <summary>
        /// Every settings object starts from the Exporter's defaults, so the editor never holds a
        /// null style or view settings object after construction.
        /// </summary>
        public EditableTheme()
        {
            // One Exporter instance supplies all defaults.
            var exporter = new Exporter();

            _controlStyle = exporter.CreateControlStyle();
            _listViewSettings = exporter.CreateListViewSettings();
            _itemSettings = exporter.CreateItemSettings();
            _monthRangeSettings = exporter.CreateMonthRangeSettings();
            _monthSettings = exporter.CreateMonthSettings();
            _resourceViewSettings = exporter.CreateResourceViewSettings();
            _timetableSettings = exporter.CreateTimetableSettings();
            _weekRangeSettings = exporter.CreateWeekRangeSettings();
        }

        private string _name;
        private ThemeType _baseTheme;
        private CalendarView _view;
        private ControlAppearance _controlAppearance;
        private ControlStyle _controlStyle;
        private ListViewSettings _listViewSettings;
        private ItemSettings _itemSettings;
        private MonthRangeSettings _monthRangeSettings;
        private MonthSettings _monthSettings;
        private ResourceViewSettings _resourceViewSettings;
        /// <summary>
        /// The selection fields and the name, base theme, view and appearance are not set here, so
        /// they keep their type defaults until assigned elsewhere.
        /// </summary>
        private State _selectionAllowMultiple;
        private State _selectionEnabled;
        private State _selectionContinuous;
        /// <summary>
        /// Fully qualified, so the name stays apart from any other Style type in scope.
        /// </summary>
        private MindFusion.Scheduling.Style _selectionSelectedElementsStyle;
        private SelectionStyle _selectionStyle;
        private TimetableSettings _timetableSettings;
        private WeekRangeSettings _weekRangeSettings;
    }
}
