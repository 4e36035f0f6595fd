/*
 * Provides an editing window with a live calendar preview, a property grid bound to that calendar
 * and a read-only pane of generated source code. The constructor fills the calendar with fixed
 * sample contacts, appointments and a time selection so that theme changes are visible. Setting
 * Theme applies the theme to the calendar and regenerates the code. After that, each grid edit
 * copies the calendar's state back into the theme and regenerates again. Code generation reads its
 * options from the MainForm that is the MDI parent, and the copy button puts the current code text
 * on the clipboard.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using MindFusion.Scheduling;

namespace MindFusion.Scheduling.WinForms.Tools.ThemeEditor
{
    /// <summary>
    /// Theme customizing window.
    /// </summary>
    public class ThemeForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TabControl _sourceCodeTab;
        private System.Windows.Forms.TabPage _sourceCodePage;
        private System.Windows.Forms.RichTextBox _sourceCodeText;
        private System.Windows.Forms.TabControl _calendarTab;
        private System.Windows.Forms.TabPage _previewPage;
        private ThemeCalendar _calendar;
        private System.Windows.Forms.TabControl _propertiesTab;
        private System.Windows.Forms.TabPage _propertiesPage;
        private System.Windows.Forms.PropertyGrid _properties;
        private System.Windows.Forms.Splitter _splitter1;
        private System.Windows.Forms.Splitter _splitter2;
        private System.Windows.Forms.Button _btnCopyToClipboard;
        private System.Windows.Forms.Panel _sourceCodePanel;
        private EditableTheme _theme;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Constructs an instance of the ThemeForm class.
        /// </summary>
        public ThemeForm()
        {
            InitializeComponent();

            // This must run after InitializeComponent, which creates the calendar, and these dates
            // replace the range the designer assigned.
            _calendar.Date = new DateTime(2000, 1, 1);
            _calendar.EndDate = new DateTime(2001, 1, 1);

            // Each contact goes into both the schedule and the calendar's Contacts list, and the
            // appointments below take their contact from that list by index.
            Contact contact = new Contact();
            contact.Name = "contact 1";
            contact.FirstName = "contact 1";
            _calendar.Schedule.Contacts.Add(contact);
            _calendar.Contacts.Add(contact);

            contact = new Contact();
            contact.Name = "contact 2";
            contact.FirstName = "contact 2";
            _calendar.Schedule.Contacts.Add(contact);
            _calendar.Contacts.Add(contact);

            _calendar.GroupType = GroupType.GroupByContacts;

            Item item = new Appointment();
            item.StartTime = new DateTime(2000, 1, 1, 2, 0, 0);
            item.EndTime = new DateTime(2000, 1, 1, 4, 0, 0);
            item.HeaderText = "Appointment 1";
            item.DescriptionText = "This is an appointment.";
            item.Contacts.Add(_calendar.Contacts[0]);
            _calendar.Schedule.Items.Add(item);

            // This appointment runs from 3:00 to 6:00 and overlaps the first one (2:00 to 4:00).
            // It also has a reminder and a daily recurrence every 2 days, so the preview shows
            // overlapping, recurring and reminder-bearing items.
            item = new Appointment();
            item.StartTime = new DateTime(2000, 1, 1, 3, 0, 0);
            item.EndTime = new DateTime(2000, 1, 1, 6, 0, 0);
            item.HeaderText = "Appointment 2";
            item.DescriptionText = "This is another appointment.";
            item.Reminder = new Reminder();
            item.Reminder.Type = ReminderType.PlaySoundAndShowMessage;
            item.Reminder.TimeInterval = TimeSpan.FromMinutes(5.0);
            item.Recurrence = new Recurrence();
            item.Recurrence.Pattern = RecurrencePattern.Daily;
            item.Recurrence.StartDate = item.StartTime;
            item.Recurrence.Days = 2;
            item.Contacts.Add(_calendar.Contacts[0]);
            _calendar.Schedule.Items.Add(item);
            _calendar.ItemSelection.Add(item);

            item = new Appointment();
            item.StartTime = new DateTime(2000, 1, 1);
            item.EndTime = new DateTime(2000, 1, 2);
            item.HeaderText = "Appointment 3";
            item.DescriptionText = "This is whole day appointment.";
            item.Contacts.Add(_calendar.Contacts[0]);
            _calendar.Schedule.Items.Add(item);

            item = new Appointment();
            item.StartTime = new DateTime(2000, 1, 4);
            item.EndTime = new DateTime(2000, 1, 8);
            item.HeaderText = "Selected Appointment";
            item.DescriptionText = "This is a selected appointment.";
            item.Contacts.Add(_calendar.Contacts[0]);
            _calendar.Schedule.Items.Add(item);
            _calendar.ItemSelection.Add(item);            

            // Reminders are switched off so the sample reminder set above does not fire while the
            // editor is open.
            _calendar.Schedule.DisableReminders = true;
            _calendar.Selection.Add(
                new DateTime(2000, 1, 1, 7, 0, 0), 
                new DateTime(2000, 1, 1, 9, 0, 0));

            _sourceCodeText.Font = new Font("Courier New", 10f);
            // This is a placeholder only; UpdateSourceCode overwrites it once a theme is assigned.
            _sourceCodeText.Text = "some text";

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ThemeForm));
            this._sourceCodeTab = new System.Windows.Forms.TabControl();
            this._sourceCodePage = new System.Windows.Forms.TabPage();
            this._sourceCodeText = new System.Windows.Forms.RichTextBox();
            this._calendarTab = new System.Windows.Forms.TabControl();
            this._previewPage = new System.Windows.Forms.TabPage();
            this._calendar = new MindFusion.Scheduling.WinForms.Tools.ThemeEditor.ThemeCalendar();
            this._propertiesTab = new System.Windows.Forms.TabControl();
            this._propertiesPage = new System.Windows.Forms.TabPage();
            this._properties = new System.Windows.Forms.PropertyGrid();
            this._splitter1 = new System.Windows.Forms.Splitter();
            this._splitter2 = new System.Windows.Forms.Splitter();
            this._btnCopyToClipboard = new System.Windows.Forms.Button();
            this._sourceCodePanel = new System.Windows.Forms.Panel();
            this._sourceCodeTab.SuspendLayout();
            this._sourceCodePage.SuspendLayout();
            this._calendarTab.SuspendLayout();
            this._previewPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._calendar)).BeginInit();
            this._propertiesTab.SuspendLayout();
            this._propertiesPage.SuspendLayout();
            this._sourceCodePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _sourceCodeTab
            // 
            this._sourceCodeTab.Controls.Add(this._sourceCodePage);
            this._sourceCodeTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this._sourceCodeTab.Location = new System.Drawing.Point(0, 0);
            this._sourceCodeTab.Name = "_sourceCodeTab";
            this._sourceCodeTab.SelectedIndex = 0;
            this._sourceCodeTab.Size = new System.Drawing.Size(333, 163);
            this._sourceCodeTab.TabIndex = 9;
            // 
            // _sourceCodePage
            // 
            this._sourceCodePage.Controls.Add(this._sourceCodeText);
            this._sourceCodePage.Location = new System.Drawing.Point(4, 22);
            this._sourceCodePage.Name = "_sourceCodePage";
            this._sourceCodePage.Size = new System.Drawing.Size(325, 137);
            this._sourceCodePage.TabIndex = 0;
            this._sourceCodePage.Text = "Source Code";
            // 
            // _sourceCodeText
            // 
            this._sourceCodeText.Dock = System.Windows.Forms.DockStyle.Fill;
            this._sourceCodeText.Location = new System.Drawing.Point(0, 0);
            this._sourceCodeText.Name = "_sourceCodeText";
            this._sourceCodeText.ReadOnly = true;
            this._sourceCodeText.Size = new System.Drawing.Size(325, 137);
            this._sourceCodeText.TabIndex = 2;
            this._sourceCodeText.Text = "";
            this._sourceCodeText.WordWrap = false;
            // 
            // _calendarTab
            // 
            this._calendarTab.Controls.Add(this._previewPage);
            this._calendarTab.Dock = System.Windows.Forms.DockStyle.Top;
            this._calendarTab.Location = new System.Drawing.Point(251, 0);
            this._calendarTab.Name = "_calendarTab";
            this._calendarTab.SelectedIndex = 0;
            this._calendarTab.Size = new System.Drawing.Size(333, 336);
            this._calendarTab.TabIndex = 10;
            // 
            // _previewPage
            // 
            this._previewPage.Controls.Add(this._calendar);
            this._previewPage.Location = new System.Drawing.Point(4, 22);
            this._previewPage.Name = "_previewPage";
            this._previewPage.Size = new System.Drawing.Size(325, 310);
            this._previewPage.TabIndex = 0;
            this._previewPage.Text = "Preview";
            // 
            // _calendar
            // 
            this._calendar.CurrentTime = new System.DateTime(2008, 10, 28, 16, 10, 40, 864);
            this._calendar.Date = new System.DateTime(2007, 2, 6, 0, 0, 0, 0);
            this._calendar.DateTimeFormat = ((System.Globalization.DateTimeFormatInfo)(resources.GetObject("_calendar.DateTimeFormat")));
            this._calendar.Dock = System.Windows.Forms.DockStyle.Fill;
            this._calendar.EndDate = new System.DateTime(2007, 3, 8, 0, 0, 0, 0);
            this._calendar.Location = new System.Drawing.Point(0, 0);
            this._calendar.Name = "_calendar";
            this._calendar.Size = new System.Drawing.Size(325, 310);
            this._calendar.TabIndex = 0;
            // 
            // _propertiesTab
            // 
            this._propertiesTab.Controls.Add(this._propertiesPage);
            this._propertiesTab.Dock = System.Windows.Forms.DockStyle.Left;
            this._propertiesTab.Location = new System.Drawing.Point(0, 0);
            this._propertiesTab.Name = "_propertiesTab";
            this._propertiesTab.SelectedIndex = 0;
            this._propertiesTab.Size = new System.Drawing.Size(248, 502);
            this._propertiesTab.TabIndex = 5;
            // 
            // _propertiesPage
            // 
            this._propertiesPage.Controls.Add(this._properties);
            this._propertiesPage.Location = new System.Drawing.Point(4, 22);
            this._propertiesPage.Name = "_propertiesPage";
            this._propertiesPage.Size = new System.Drawing.Size(240, 476);
            this._propertiesPage.TabIndex = 0;
            this._propertiesPage.Text = "Properties";
            // 
            // _properties
            // 
            this._properties.CommandsVisibleIfAvailable = true;
            this._properties.Cursor = System.Windows.Forms.Cursors.HSplit;
            this._properties.Dock = System.Windows.Forms.DockStyle.Fill;
            this._properties.LargeButtons = false;
            this._properties.LineColor = System.Drawing.SystemColors.ScrollBar;
            this._properties.Location = new System.Drawing.Point(0, 0);
            this._properties.Name = "_properties";
            this._properties.SelectedObject = this._calendar;
            this._properties.Size = new System.Drawing.Size(240, 476);
            this._properties.TabIndex = 1;
            this._properties.Text = "PropertyGrid";
            this._properties.ViewBackColor = System.Drawing.SystemColors.Window;
            this._properties.ViewForeColor = System.Drawing.SystemColors.WindowText;
            this._properties.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this._properties_PropertyValueChanged);
            // 
            // _splitter1
            // 
            this._splitter1.Location = new System.Drawing.Point(248, 0);
            this._splitter1.Name = "_splitter1";
            this._splitter1.Size = new System.Drawing.Size(3, 502);
            this._splitter1.TabIndex = 11;
            this._splitter1.TabStop = false;
            // 
            // _splitter2
            // 
            this._splitter2.Dock = System.Windows.Forms.DockStyle.Top;
            this._splitter2.Location = new System.Drawing.Point(251, 336);
            this._splitter2.Name = "_splitter2";
            this._splitter2.Size = new System.Drawing.Size(333, 3);
            this._splitter2.TabIndex = 12;
            this._splitter2.TabStop = false;
            // 
            // _btnCopyToClipboard
            // 
            this._btnCopyToClipboard.Location = new System.Drawing.Point(80, 2);
            this._btnCopyToClipboard.Name = "_btnCopyToClipboard";
            this._btnCopyToClipboard.Size = new System.Drawing.Size(100, 18);
            this._btnCopyToClipboard.TabIndex = 3;
            this._btnCopyToClipboard.Text = "Copy to clipboard";
            this._btnCopyToClipboard.Click += new System.EventHandler(this._btnCopyToClipboard_Click);
            // 
            // _sourceCodePanel
            // 
            this._sourceCodePanel.Controls.Add(this._btnCopyToClipboard);
            this._sourceCodePanel.Controls.Add(this._sourceCodeTab);
            this._sourceCodePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._sourceCodePanel.Location = new System.Drawing.Point(251, 339);
            this._sourceCodePanel.Name = "_sourceCodePanel";
            this._sourceCodePanel.Size = new System.Drawing.Size(333, 163);
            this._sourceCodePanel.TabIndex = 3;
            // 
            // ThemeForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(584, 502);
            this.Controls.Add(this._sourceCodePanel);
            this.Controls.Add(this._splitter2);
            this.Controls.Add(this._calendarTab);
            this.Controls.Add(this._splitter1);
            this.Controls.Add(this._propertiesTab);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ThemeForm";
            this.ShowInTaskbar = false;
            this.Text = "Theme";
            this._sourceCodeTab.ResumeLayout(false);
            this._sourceCodePage.ResumeLayout(false);
            this._calendarTab.ResumeLayout(false);
            this._previewPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._calendar)).EndInit();
            this._propertiesTab.ResumeLayout(false);
            this._propertiesPage.ResumeLayout(false);
            this._sourceCodePanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion


        /// <summary>
        /// Keeps the window title in step when the edited theme is renamed. The Theme setter
        /// attaches and detaches this handler.
        /// </summary>
        private void OnThemeNameChanged(object sender, EventArgs e)
        {
            Text = "Theme: " + (sender as EditableTheme).Name;
        }

        /// <summary>
        /// Applies to the theme all the settings in the editor.
        /// </summary>
        public void SaveData()
        {
            // Copies the calendar's current settings into the theme being edited.
            _theme.Obtain(_calendar);
        }

        /// <summary>
        /// Sets the theme as base for the editor.
        /// </summary>
        public void LoadData()
        {
            _theme.Apply(_calendar);
        }

        /// <summary>
        /// Order matters here: the theme must take the new calendar state first, or the regenerated
        /// code would still reflect the previous values.
        /// </summary>
        private void _properties_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            SaveData();

            UpdateSourceCode();
        }

        /// <summary>
        /// Refreshes the theme source code pane.
        /// </summary>
        public void UpdateSourceCode()
        {
            // Assumes this form is an MDI child of a MainForm, because the generator options come
            // from that parent's ThemePack.
            SourceCodeOptions options = 
                (MdiParent as MainForm).ThemePack.Options;

            _sourceCodeText.Text = _theme.GenerateSourceCode(options);
        }

        /// <summary>
        /// Gets or sets the theme that the window is currently editing.
        /// </summary>
        public EditableTheme Theme
        {
            get { return _theme;  }
            set 
            { 
                // A null theme is rejected before any state changes.
                if (value == null)
                    throw new Exception("Cannot set null.");

                // Detaching from the previous theme stops its later renames from changing this
                // window's title.
                if (_theme != null)
                    _theme.NameChanged -= OnThemeNameChanged;

                _theme = value;

                if (_theme != null)
                    _theme.NameChanged += OnThemeNameChanged;

                Text = "Theme: " + _theme.Name;

                // Loading comes before generating: the calendar takes the theme's settings first,
                // and then the code pane is rebuilt from the theme.
                LoadData();
                UpdateSourceCode();
            }
        }

        private void _btnCopyToClipboard_Click(object sender, EventArgs e)
        {
            // Passing true asks for the text to stay on the clipboard after the application exits.
            Clipboard.SetDataObject(_sourceCodeText.Text, true);
        }
    }
}
