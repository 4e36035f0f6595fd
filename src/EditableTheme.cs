/*
 * Holds an editable copy of a calendar theme's settings, stores it in a stream and turns it into
 * C#-style source for a Theme subclass. The constructor fills the settings objects; Save writes
 * all seventeen fields as one object array and Load reads them back by index, so the two must keep
 * the same order. GenerateSourceCode compares each public property with a fresh instance that
 * Obtain fills from a default Theme. AddAssignments walks nested settings objects, and
 * ValueExpression turns each differing value into a CodeDOM expression. The provider from the
 * options then prints the result.
 */
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using MindFusion.Common.WinForms;
using MindFusion.Scheduling.WinForms.Print;

namespace MindFusion.Scheduling.WinForms.Tools.ThemeEditor
{
    public partial class EditableTheme
    {
        /// <summary>
        /// Creates the settings objects whose properties have no setter, so these are never null
        /// after construction; the enum and State fields start at their zero values and the
        /// selection Style stays null until it is set or loaded.
        /// </summary>
        public EditableTheme()
        {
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
        private State _selectionAllowMultiple;
        private State _selectionEnabled;
        private State _selectionContinuous;
        private MindFusion.Scheduling.Style _selectionSelectedElementsStyle;
        private SelectionStyle _selectionStyle;
        private TimetableSettings _timetableSettings;
        private WeekRangeSettings _weekRangeSettings;

        /// <summary>
        /// Raised when the theme gets a new name.
        /// </summary>
        public event EventHandler NameChanged;

        /// <summary>
        /// Writes the theme as one record, which Load reads back from the same position.
        /// </summary>
        public void Save(Stream stream)
        {
            // The array order is the record layout. Load reads by position, so a new field must go
            // at the same index in both methods; inserting one in the middle shifts every later
            // index.
            new BinaryFormatter().Serialize(stream, new object[] {
                _name, _baseTheme, _view, _controlAppearance, _controlStyle, _listViewSettings,
                _itemSettings, _monthRangeSettings, _monthSettings, _resourceViewSettings,
                _selectionAllowMultiple, _selectionEnabled, _selectionContinuous,
                _selectionSelectedElementsStyle, _selectionStyle, _timetableSettings, _weekRangeSettings });
        }

        /// <summary>
        /// Reads a record written by Save and leaves the stream just after it.
        /// </summary>
        public void Load(Stream stream)
        {
            // Fields are assigned one at a time, so a failed cast part way through leaves the
            // earlier fields already replaced. A null in a value-type slot fails on unboxing.
            object[] fields = (object[]) new BinaryFormatter().Deserialize(stream);
            _name = (string) fields[0];
            _baseTheme = (ThemeType) fields[1];
            _view = (CalendarView) fields[2];
            _controlAppearance = (ControlAppearance) fields[3];
            _controlStyle = (ControlStyle) fields[4];
            _listViewSettings = (ListViewSettings) fields[5];
            _itemSettings = (ItemSettings) fields[6];
            _monthRangeSettings = (MonthRangeSettings) fields[7];
            _monthSettings = (MonthSettings) fields[8];
            _resourceViewSettings = (ResourceViewSettings) fields[9];
            _selectionAllowMultiple = (State) fields[10];
            _selectionEnabled = (State) fields[11];
            _selectionContinuous = (State) fields[12];
            _selectionSelectedElementsStyle = (MindFusion.Scheduling.Style) fields[13];
            _selectionStyle = (SelectionStyle) fields[14];
            _timetableSettings = (TimetableSettings) fields[15];
            _weekRangeSettings = (WeekRangeSettings) fields[16];
        }

        /// <summary>
        /// Generates a class derived from Theme, named after this theme, whose constructor sets
        /// every setting that differs from a default Theme's.
        /// </summary>
        public string GenerateSourceCode(SourceCodeOptions options)
        {
            // Only values that differ from this baseline produce statements, so a theme left at
            // its defaults yields an empty constructor.
            EditableTheme defaults = new EditableTheme();
            defaults.Obtain(new Theme());

            CodeConstructor constructor = new CodeConstructor();
            constructor.Attributes = MemberAttributes.Public;
            // The property list includes the read-only settings objects, which AddAssignments
            // walks into instead of assigning.
            foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(this))
            {
                // These describe the editor's preview rather than the theme.
                if (pd.Name != "Name" && pd.Name != "BaseTheme" && pd.Name != "View")
                    AddAssignments(pd, this, defaults, new CodeThisReferenceExpression(), constructor.Statements);
            }

            // The theme name is used as given for the class name.
            CodeTypeDeclaration themeClass = new CodeTypeDeclaration(_name);
            themeClass.BaseTypes.Add(typeof(Theme));
            themeClass.Members.Add(constructor);

            CodeNamespace codeNamespace = new CodeNamespace(options.Namespace);
            codeNamespace.Types.Add(themeClass);
            CodeCompileUnit unit = new CodeCompileUnit();
            unit.Namespaces.Add(codeNamespace);

            StringWriter writer = new StringWriter();
            // The options pick the provider, so the same CodeDOM tree can come out in different
            // languages.
            options.CreateCodeProvider().GenerateCodeFromCompileUnit(unit, writer, new CodeGeneratorOptions());
            return writer.ToString();
        }

        /// <summary>
        /// Settings objects and the Style, CellSettings and TimelineSettings members are walked into;
        /// any other value is assigned when it differs from the default.
        /// </summary>
        private static void AddAssignments(PropertyDescriptor pd, object component, object defaults,
            CodeExpression target, CodeStatementCollection statements)
        {
            // The same descriptor reads both objects, so component and defaults must be of the
            // same type at every level of the recursion.
            object value = pd.GetValue(component);
            object defaultValue = pd.GetValue(defaults);
            // Chaining the target gives nested paths. For example, a member of ControlStyle
            // becomes this.ControlStyle.Member, and a Style inside it adds one more level.
            CodeExpression property = new CodePropertyReferenceExpression(target, pd.Name);

            // A read-only property cannot be assigned, so it is descended into. Style,
            // CellSettings and TimelineSettings are descended into even when settable, so
            // individual members are assigned rather than the whole object replaced.
            if (pd.IsReadOnly ||
                (pd.PropertyType == typeof(MindFusion.Scheduling.Style)) ||
                (pd.PropertyType == typeof(CellSettings)) ||
                (pd.PropertyType == typeof(TimelineSettings)))
            {
                foreach (PropertyDescriptor child in TypeDescriptor.GetProperties(value))
                    AddAssignments(child, value, defaultValue, property, statements);
            }
            else if (!object.Equals(value, defaultValue))
                statements.Add(new CodeAssignStatement(property, ValueExpression(value)));
        }

        /// <summary>
        /// Builds an expression that recreates the value in generated code, recursing for the
        /// colors and styles held inside brushes and fonts.
        /// </summary>
        private static CodeExpression ValueExpression(object value)
        {
            if (value is Color)
            {
                Color color = (Color) value;
                // Named colors that are not system colors become references such as Color.Red.
                // Every other color is written as its current ARGB number. For example, an opaque
                // pure blue made with FromArgb gives ToArgb() = 0xFF0000FF, written as
                // Color.FromArgb(-16776961). A system color is thus fixed at its present value.
                if (color.IsKnownColor && !color.IsSystemColor)
                    return new CodePropertyReferenceExpression(new CodeTypeReferenceExpression(typeof(Color)), color.Name);
                return new CodeMethodInvokeExpression(new CodeTypeReferenceExpression(typeof(Color)), "FromArgb",
                    new CodePrimitiveExpression(color.ToArgb()));
            }
            // Only the brush's color is carried over, as the argument of a new SolidBrush.
            if (value is MindFusion.Drawing.SolidBrush)
                return new CodeObjectCreateExpression(typeof(MindFusion.Drawing.SolidBrush),
                    ValueExpression(((MindFusion.Drawing.SolidBrush) value).Color));
            if (value is Font)
            {
                Font font = (Font) value;
                // The family name, size and style are written; Size is a float, so the literal is
                // a float, and the style goes through the enum branch below. The font's unit is
                // not written.
                return new CodeObjectCreateExpression(typeof(Font), new CodePrimitiveExpression(font.FontFamily.Name),
                    new CodePrimitiveExpression(font.Size), ValueExpression(font.Style));
            }
            // Rebuilt from ticks. For example, 30 minutes is 18,000,000,000 ticks, written as new
            // TimeSpan(18000000000).
            if (value is TimeSpan)
                return new CodeObjectCreateExpression(typeof(TimeSpan), new CodePrimitiveExpression(((TimeSpan) value).Ticks));
            if (value is Enum)
            {
                // Combined flag values are not defined members. For example, FontStyle.Bold |
                // FontStyle.Italic is 3, which has no name, so it is written as the cast
                // (FontStyle)3.
                if (Enum.IsDefined(value.GetType(), value))
                    return new CodeFieldReferenceExpression(new CodeTypeReferenceExpression(value.GetType()), value.ToString());
                return new CodeCastExpression(value.GetType(), new CodePrimitiveExpression(Convert.ToInt32(value)));
            }
            // Strings, numbers, booleans and null.
            return new CodePrimitiveExpression(value);
        }

        /// <summary>
        /// Gets or sets the name of the theme, which is also the name of its generated class.
        /// </summary>
        public string Name
        {
            get { return _name; }
            // NameChanged is raised on every set, even when the value is unchanged.
            set
            {
                _name = value;
                if (NameChanged != null)
                    NameChanged(this, EventArgs.Empty);
            }
        }

        public ThemeType BaseTheme
        {
            get { return _baseTheme; }
            set { _baseTheme = value; }
        }

        public CalendarView View
        {
            get { return _view; }
            set { _view = value; }
        }

        public ControlAppearance ControlAppearance
        {
            get { return _controlAppearance; }
            set { _controlAppearance = value; }
        }

        /// <summary>
        /// The settings properties have no setters, so only Load replaces these objects; callers
        /// edit them in place. AddAssignments treats them as read-only and emits assignments to
        /// their members.
        /// </summary>
        public ControlStyle ControlStyle
        {
            get { return _controlStyle; }
        }

        public ListViewSettings ListViewSettings
        {
            get { return _listViewSettings; }
        }

        public ItemSettings ItemSettings
        {
            get { return _itemSettings; }
        }

        public MonthRangeSettings MonthRangeSettings
        {
            get { return _monthRangeSettings; }
        }

        public MonthSettings MonthSettings
        {
            get { return _monthSettings; }
        }

        public ResourceViewSettings ResourceViewSettings
        {
            get { return _resourceViewSettings; }
        }

        public State SelectionAllowMultiple
        {
            get { return _selectionAllowMultiple; }
            set { _selectionAllowMultiple = value; }
        }

        public State SelectionEnabled
        {
            get { return _selectionEnabled; }
            set { _selectionEnabled = value; }
        }

        public State SelectionContinuous
        {
            get { return _selectionContinuous; }
            set { _selectionContinuous = value; }
        }

        /// <summary>
        /// Despite having a setter, this Style-typed property is walked into by AddAssignments, so
        /// generated code assigns its members.
        /// </summary>
        public MindFusion.Scheduling.Style SelectionSelectedElementsStyle
        {
            get { return _selectionSelectedElementsStyle; }
            set { _selectionSelectedElementsStyle = value; }
        }

        public SelectionStyle SelectionStyle
        {
            get { return _selectionStyle; }
            set { _selectionStyle = value; }
        }

        public TimetableSettings TimetableSettings
        {
            get { return _timetableSettings; }
        }

        public WeekRangeSettings WeekRangeSettings
        {
            get { return _weekRangeSettings; }
        }
    }
}
