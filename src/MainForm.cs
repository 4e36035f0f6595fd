/*
 * Hosts a theme editor for the scheduling library, usable as an interactive MDI window or as a
 * command-line compiler. The form keeps one ThemePack whose theme names are mirrored as items in
 * the left list, and names are the keys used to find themes, editors and list items.
 * Double-clicking or Theme > Edit opens a ThemeForm child per theme, whose edits are written back
 * through SaveData when it closes or the pack is saved. Compile turns every theme into source and
 * builds one assembly with a CodeDom provider, sending progress and errors through a
 * ProcessMessage callback so the GUI and console paths share it.
 */
namespace MindFusion.Scheduling.WinForms.Tools.ThemeEditor
{
	using System;
	using System.Drawing;
	using System.IO;
	using System.ComponentModel;
	using System.Windows.Forms;
	
	using Microsoft.CSharp;
using System.Reflection;
using System.CodeDom.Compiler;
	
	public class MainForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Splitter _splitter1;
		private System.Windows.Forms.MenuItem _fileMenu;
		private System.Windows.Forms.MainMenu _mainMenu;
		private System.Windows.Forms.MenuItem _menuOptions;
		private System.Windows.Forms.Panel _themesPanel;
		private System.Windows.Forms.TabControl _themesTab;
		private System.Windows.Forms.TabPage _themesPage;
		private System.Windows.Forms.MenuItem _menuSep1;
		private System.Windows.Forms.MenuItem _menuOptionsCompile;
		private System.Windows.Forms.MenuItem _menuOptionsSettings;
		private System.Windows.Forms.MenuItem _menuThemeNew;
		private System.Windows.Forms.MenuItem _menuThemeDelete;
		private System.Windows.Forms.MenuItem _menuThemeRename;
		private System.Windows.Forms.MenuItem _menuThemeEdit;
		private System.Windows.Forms.ListView _themes;
		private System.Windows.Forms.ColumnHeader _themesHeader;
		private System.Windows.Forms.MenuItem _menuFileNew;
		private System.Windows.Forms.MenuItem _menuTheme;
		private System.Windows.Forms.MenuItem _menuFileSave;
		private System.Windows.Forms.MenuItem _menuFileLoad;
		private System.Windows.Forms.MenuItem _menuFileExit;
		private System.Windows.Forms.MenuItem _menuThemes;
		private System.Windows.Forms.Panel _errorsPanel;
		private System.Windows.Forms.Splitter _splitter2;
		private System.Windows.Forms.Label _errorsLabel;
		private System.Windows.Forms.Button _closeBtn;
		private System.Windows.Forms.RichTextBox _errorsText;
		private System.Windows.Forms.MenuItem _menuSep2;
		private System.Windows.Forms.MenuItem _menuThemeSave;
		private System.Windows.Forms.MenuItem _menuThemeLoad;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The one pack being edited; File &gt; New replaces the instance, and each list item's
		/// text must stay equal to the name of a theme in it.
		/// </summary>
		private ThemePack _themePack;

		public MainForm()
		{
			InitializeComponent();

			_themePack = new ThemePack();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region _Windows Form Designer generated code_

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this._splitter1 = new System.Windows.Forms.Splitter();
			this._mainMenu = new System.Windows.Forms.MainMenu(this.components);
			this._fileMenu = new System.Windows.Forms.MenuItem();
			this._menuFileNew = new System.Windows.Forms.MenuItem();
			this._menuFileSave = new System.Windows.Forms.MenuItem();
			this._menuFileLoad = new System.Windows.Forms.MenuItem();
			this._menuSep1 = new System.Windows.Forms.MenuItem();
			this._menuFileExit = new System.Windows.Forms.MenuItem();
			this._menuTheme = new System.Windows.Forms.MenuItem();
			this._menuThemeNew = new System.Windows.Forms.MenuItem();
			this._menuThemeDelete = new System.Windows.Forms.MenuItem();
			this._menuThemeRename = new System.Windows.Forms.MenuItem();
			this._menuThemeEdit = new System.Windows.Forms.MenuItem();
			this._menuOptions = new System.Windows.Forms.MenuItem();
			this._menuOptionsCompile = new System.Windows.Forms.MenuItem();
			this._menuOptionsSettings = new System.Windows.Forms.MenuItem();
			this._menuThemes = new System.Windows.Forms.MenuItem();
			this._themesPanel = new System.Windows.Forms.Panel();
			this._themesTab = new System.Windows.Forms.TabControl();
			this._themesPage = new System.Windows.Forms.TabPage();
			this._themes = new System.Windows.Forms.ListView();
			this._themesHeader = new System.Windows.Forms.ColumnHeader();
			this._errorsPanel = new System.Windows.Forms.Panel();
			this._closeBtn = new System.Windows.Forms.Button();
			this._errorsText = new System.Windows.Forms.RichTextBox();
			this._errorsLabel = new System.Windows.Forms.Label();
			this._splitter2 = new System.Windows.Forms.Splitter();
			this._menuThemeSave = new System.Windows.Forms.MenuItem();
			this._menuThemeLoad = new System.Windows.Forms.MenuItem();
			this._menuSep2 = new System.Windows.Forms.MenuItem();
			this._themesPanel.SuspendLayout();
			this._themesTab.SuspendLayout();
			this._themesPage.SuspendLayout();
			this._errorsPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// _splitter1
			// 
			this._splitter1.Location = new System.Drawing.Point(168, 0);
			this._splitter1.Name = "_splitter1";
			this._splitter1.Size = new System.Drawing.Size(3, 414);
			this._splitter1.TabIndex = 5;
			this._splitter1.TabStop = false;
			// 
			// _mainMenu
			// 
			this._mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
					this._fileMenu,
					this._menuTheme,
					this._menuOptions,
					this._menuThemes});
			// 
			// _fileMenu
			// 
			this._fileMenu.Index = 0;
			this._fileMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
					this._menuFileNew,
					this._menuFileSave,
					this._menuFileLoad,
					this._menuSep1,
					this._menuFileExit});
			this._fileMenu.Text = "&File";
			this._fileMenu.Popup += new System.EventHandler(this._fileMenu_Popup);
			// 
			// _menuFileNew
			// 
			this._menuFileNew.Index = 0;
			this._menuFileNew.Text = "&New";
			this._menuFileNew.Click += new System.EventHandler(this._menuFileNew_Click);
			// 
			// _menuFileSave
			// 
			this._menuFileSave.Index = 1;
			this._menuFileSave.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
			this._menuFileSave.Text = "&Save...";
			this._menuFileSave.Click += new System.EventHandler(this._menuFileSave_Click);
			// 
			// _menuFileLoad
			// 
			this._menuFileLoad.Index = 2;
			this._menuFileLoad.Shortcut = System.Windows.Forms.Shortcut.CtrlO;
			this._menuFileLoad.Text = "&Load...";
			this._menuFileLoad.Click += new System.EventHandler(this._menuFileLoad_Click);
			// 
			// _menuSep1
			// 
			this._menuSep1.Index = 3;
			this._menuSep1.Text = "-";
			// 
			// _menuFileExit
			// 
			this._menuFileExit.Index = 4;
			this._menuFileExit.Text = "E&xit";
			this._menuFileExit.Click += new System.EventHandler(this._menuFileExit_Click);
			// 
			// _menuTheme
			// 
			this._menuTheme.Index = 1;
			this._menuTheme.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
						   this._menuThemeNew,
						   this._menuThemeDelete,
						   this._menuThemeRename,
						   this._menuThemeEdit,
						   this._menuSep2,
						   this._menuThemeSave,
						   this._menuThemeLoad});
			this._menuTheme.Text = "&Theme";
			this._menuTheme.Popup += new System.EventHandler(this._menuTheme_Popup);
			// 
			// _menuThemeNew
			// 
			this._menuThemeNew.Index = 0;
			this._menuThemeNew.Shortcut = System.Windows.Forms.Shortcut.Ins;
			this._menuThemeNew.Text = "&New...";
			this._menuThemeNew.Click += new System.EventHandler(this._menuThemeNew_Click);
			// 
			// _menuThemeDelete
			// 
			this._menuThemeDelete.Index = 1;
			this._menuThemeDelete.Text = "&Delete";
			this._menuThemeDelete.Click += new System.EventHandler(this._menuThemeDelete_Click);
			// 
			// _menuThemeRename
			// 
			this._menuThemeRename.Index = 2;
			this._menuThemeRename.Text = "&Rename...";
			this._menuThemeRename.Click += new System.EventHandler(this._menuThemeRename_Click);
			// 
			// _menuThemeEdit
			// 
			this._menuThemeEdit.Index = 3;
			this._menuThemeEdit.Shortcut = System.Windows.Forms.Shortcut.F2;
			this._menuThemeEdit.Text = "&Edit...";
			this._menuThemeEdit.Click += new System.EventHandler(this._menuThemeEdit_Click);
			// 
			// _menuOptions
			// 
			this._menuOptions.Index = 2;
			this._menuOptions.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
						   this._menuOptionsCompile,
						   this._menuOptionsSettings});
			this._menuOptions.Text = "&Options";
			// 
			// _menuOptionsCompile
			// 
			this._menuOptionsCompile.Index = 0;
			this._menuOptionsCompile.Shortcut = System.Windows.Forms.Shortcut.F7;
			this._menuOptionsCompile.Text = "&Compile...";
			this._menuOptionsCompile.Click += new System.EventHandler(this._menuOptionsCompile_Click);
			// 
			// _menuOptionsSettings
			// 
			this._menuOptionsSettings.Index = 1;
			this._menuOptionsSettings.Text = "&Settings...";
			this._menuOptionsSettings.Click += new System.EventHandler(this._menuOptionsSettings_Click);
			// 
			// _menuThemes
			// 
			this._menuThemes.Index = 3;
			this._menuThemes.MdiList = true;
			this._menuThemes.Text = "&Window";
			// 
			// _themesPanel
			// 
			this._themesPanel.Controls.Add(this._themesTab);
			this._themesPanel.Dock = System.Windows.Forms.DockStyle.Left;
			this._themesPanel.Location = new System.Drawing.Point(0, 0);
			this._themesPanel.Name = "_themesPanel";
			this._themesPanel.Size = new System.Drawing.Size(168, 414);
			this._themesPanel.TabIndex = 2;
			// 
			// _themesTab
			// 
			this._themesTab.Controls.Add(this._themesPage);
			this._themesTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this._themesTab.Location = new System.Drawing.Point(0, 0);
			this._themesTab.Name = "_themesTab";
			this._themesTab.SelectedIndex = 0;
			this._themesTab.Size = new System.Drawing.Size(168, 414);
			this._themesTab.TabIndex = 0;
			// 
			// _themesPage
			// 
			this._themesPage.Controls.Add(this._themes);
			this._themesPage.Location = new System.Drawing.Point(4, 22);
			this._themesPage.Name = "_themesPage";
			this._themesPage.Size = new System.Drawing.Size(160, 388);
			this._themesPage.TabIndex = 0;
			this._themesPage.Text = "Themes";
			// 
			// _themes
			// 
			this._themes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
					  this._themesHeader});
			this._themes.Dock = System.Windows.Forms.DockStyle.Fill;
			this._themes.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this._themes.HideSelection = false;
			this._themes.Location = new System.Drawing.Point(0, 0);
			this._themes.Name = "_themes";
			this._themes.Scrollable = false;
			this._themes.Size = new System.Drawing.Size(160, 388);
			this._themes.TabIndex = 0;
			this._themes.UseCompatibleStateImageBehavior = false;
			this._themes.View = System.Windows.Forms.View.Details;
			this._themes.MouseDown += new System.Windows.Forms.MouseEventHandler(this._themes_MouseDown);
			// 
			// _themesHeader
			// 
			this._themesHeader.Width = 500;
			// 
			// _errorsPanel
			// 
			this._errorsPanel.Controls.Add(this._closeBtn);
			this._errorsPanel.Controls.Add(this._errorsText);
			this._errorsPanel.Controls.Add(this._errorsLabel);
			this._errorsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this._errorsPanel.Location = new System.Drawing.Point(171, 286);
			this._errorsPanel.Name = "_errorsPanel";
			this._errorsPanel.Size = new System.Drawing.Size(421, 128);
			this._errorsPanel.TabIndex = 7;
			this._errorsPanel.Visible = false;
			// 
			// _closeBtn
			// 
			this._closeBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._closeBtn.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this._closeBtn.Location = new System.Drawing.Point(400, 0);
			this._closeBtn.Name = "_closeBtn";
			this._closeBtn.Size = new System.Drawing.Size(16, 16);
			this._closeBtn.TabIndex = 2;
			this._closeBtn.Text = "x";
			this._closeBtn.Click += new System.EventHandler(this._closeBtn_Click);
			// 
			// _errorsText
			// 
			this._errorsText.Dock = System.Windows.Forms.DockStyle.Fill;
			this._errorsText.Font = new System.Drawing.Font("Courier New", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._errorsText.Location = new System.Drawing.Point(0, 16);
			this._errorsText.Name = "_errorsText";
			this._errorsText.ReadOnly = true;
			this._errorsText.Size = new System.Drawing.Size(421, 112);
			this._errorsText.TabIndex = 0;
			this._errorsText.Text = "";
			// 
			// _errorsLabel
			// 
			this._errorsLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this._errorsLabel.Location = new System.Drawing.Point(0, 0);
			this._errorsLabel.Name = "_errorsLabel";
			this._errorsLabel.Size = new System.Drawing.Size(421, 16);
			this._errorsLabel.TabIndex = 1;
			this._errorsLabel.Text = "Compilation Results";
			// 
			// _splitter2
			// 
			this._splitter2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this._splitter2.Location = new System.Drawing.Point(171, 282);
			this._splitter2.Name = "_splitter2";
			this._splitter2.Size = new System.Drawing.Size(421, 4);
			this._splitter2.TabIndex = 8;
			this._splitter2.TabStop = false;
			// 
			// _menuThemeSave
			// 
			this._menuThemeSave.Index = 5;
			this._menuThemeSave.Text = "&Save to XML...";
			this._menuThemeSave.Click += new System.EventHandler(this._menuThemeSave_Click);
			// 
			// _menuThemeLoad
			// 
			this._menuThemeLoad.Index = 6;
			this._menuThemeLoad.Text = "&Load from XML...";
			this._menuThemeLoad.Click += new System.EventHandler(this._menuThemeLoad_Click);
			// 
			// _menuSep2
			// 
			this._menuSep2.Index = 4;
			this._menuSep2.Text = "-";
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(592, 414);
			this.Controls.Add(this._splitter2);
			this.Controls.Add(this._errorsPanel);
			this.Controls.Add(this._splitter1);
			this.Controls.Add(this._themesPanel);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.IsMdiContainer = true;
			this.Menu = this._mainMenu;
			this.Name = "MainForm";
			this.Text = "MindFusion Planner.NET Theme Editor";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this._themesPanel.ResumeLayout(false);
			this._themesTab.ResumeLayout(false);
			this._themesPage.ResumeLayout(false);
			this._errorsPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// With no arguments the GUI runs; otherwise arguments are read as prefix:value pairs,
		/// where each t: loads a pack and the o:, cr: and pr: pairs after it set its output file
		/// and references before it is compiled. For example "t:a.pack o:a.dll t:b.pack" builds
		/// a.pack into a.dll, then builds b.pack with its own settings.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			if (args.Length == 0)  // No command line parameters - show the gui editor
			{
				Application.EnableVisualStyles(); 
				Application.DoEvents();
				Application.Run(new MainForm());
			}
			else  // Command line parameters passed - perform the requested operation
			{
				// Fatal errors and progress both go to the console in this mode.
				ProcessMessage message = new ProcessMessage(ShowInConsole);
				for (int i = 0; i < args.Length; i++)
				{
					string arg = args[i];
					// The limit of 2 splits only at the first colon, so a value such as
					// "o:C:\out.dll" keeps its drive colon.
					string[] argPair = arg.Split(new char[] { ':' }, 2);
				
					if (argPair.Length != 2)
						continue; // Ignore argument without prefix
				
					if (argPair[0] == "t") // Begin build theme pack
					{
						ThemePack pack = new ThemePack();
						try
						{
							// A pack that fails to load is reported and skipped, and the options
							// following it are then read by the outer loop, which ignores them
							// because they lack the t prefix.
							pack.Load(argPair[1]);
						}
						catch (Exception ex)
						{
							message(ex.Message);
							continue;
						}

						// Process all trailing options until the next theme file
						while (i + 1 < args.Length)
						{
							string nextArg = args[i + 1];
							string[] nextArgPair = nextArg.Split(new char[] { ':' }, 2);

							if (nextArgPair.Length != 2)
								break; // Ignore argument without prefix

							// Leaving i on the argument before this t lets the outer loop's own
							// increment land on it and start the next pack.
							if (nextArgPair[0] == "t")
								break; // A theme pack is being found -> break this cycle & try compiling the one actually loaded

							if (nextArgPair[0] == "o")
								pack.Options.OutputFile = nextArgPair[1];
							if (nextArgPair[0] == "cr")
								pack.Options.CommonReference = nextArgPair[1];
							if (nextArgPair[0] == "pr")
								pack.Options.PlannerReference = nextArgPair[1];

							// Unknown prefixes are also consumed here and ignored.
							++i; // Increase main cycle counter
						}

						Compile(pack, message, message);
					}
				}
			}
		}
		
		#region _Events_

		protected override void OnClosing(CancelEventArgs e)
		{
			// Any answer other than Yes cancels the close; no save is offered here.
			DialogResult res = MessageBox.Show(this, "Are you sure you want to quit?", "Quit", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (res != DialogResult.Yes)
				e.Cancel = true;
			
			base.OnClosing (e);
		}
		
		/// <summary>
		/// Every ThemeForm opened by EditTheme gets this handler, so closing an editor, including
		/// when Delete or New closes it, pushes its edits into the theme.
		/// </summary>
		private void OnFormClosing(object sender, CancelEventArgs e)
		{
			ThemeForm form = sender as ThemeForm;
			form.SaveData();
		}
		
		private void EditTheme(string theme)
		{
			// An editor already showing a theme with this name is brought to the front rather than
			// opening a second one.
			foreach (ThemeForm form in this.MdiChildren)
			{
				if (form.Theme.Name == theme)
				{
					form.Activate();
					return;
				}
			}
			
			ThemeForm editor = new ThemeForm();
			editor.MdiParent = this;
			editor.Theme = _themePack.GetTheme(theme);
			editor.WindowState = FormWindowState.Maximized;
			editor.Closing += new CancelEventHandler(OnFormClosing);
			// The wait cursor covers the time Show takes to build the editor.
			this.Cursor = Cursors.WaitCursor;
			editor.Show();
			this.Cursor = Cursors.Default;
		}

		private void _themes_MouseDown(object sender, MouseEventArgs e)
		{
			// Only a left double-click opens an editor; single clicks just select.
			if (e.Clicks != 2 || e.Button != MouseButtons.Left)
				return;

			ListViewItem item = _themes.GetItemAt(e.X, e.Y);
			if (item == null)
				return;

			this.EditTheme(item.Text);
		}

		private void _menuFileNew_Click(object sender, EventArgs e)
		{
			foreach (Form form in this.MdiChildren)
				form.Close();
			
			_themes.Items.Clear();
			_themePack = new ThemePack();
		}

		private void _menuFileSave_Click(object sender, EventArgs e)
		{
			this.DoSave();
		}
		
		/// <summary>
		/// Returns false only when the user cancels the file dialog, which lets DoLoad abort its
		/// load. A pack with no FileName yet asks for one; open editors flush their data first so
		/// the saved file includes unsaved edits.
		/// </summary>
		private bool DoSave()
		{
			string fileName = _themePack.FileName;
			if (fileName == "")
			{
				SaveFileDialog dialog = new SaveFileDialog();
				if (dialog.ShowDialog(this) != DialogResult.OK)
					return false;
				
				fileName = dialog.FileName;
			}
			
			foreach (ThemeForm form in this.MdiChildren)
				form.SaveData();
			
			_themePack.Save(fileName);
			return true;
		}

		private void _menuFileLoad_Click(object sender, EventArgs e)
		{
			this.DoLoad();				
		}
		
		private void DoLoad()
		{
			// The save prompt appears only when the current pack holds themes; Cancel, or Yes
			// followed by a cancelled save, stops the load.
			if (_themePack != null && _themePack.Themes.Count > 0)
			{
				DialogResult res = MessageBox.Show(this, "Do you want to save the current theme pack?", "Save", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				if (res == DialogResult.Cancel)
					return;
				else if (res == DialogResult.Yes && !this.DoSave())
					return;
			}
			
			OpenFileDialog dialog = new OpenFileDialog();
			if (dialog.ShowDialog(this) != DialogResult.OK)
				return;
			
			// The editors of the old themes are closed, as File > New does, before the pack is
			// replaced.
			foreach (Form form in this.MdiChildren)
				form.Close();
			
			_themePack.Load(dialog.FileName);			
			_themes.Items.Clear();
			// The list is rebuilt from the loaded pack to restore the name mirror.
			foreach (EditableTheme theme in _themePack.Themes)
				_themes.Items.Add(theme.Name);
		}

		private void _menuFileExit_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void _fileMenu_Popup(object sender, EventArgs e)
		{
			_menuFileSave.Enabled = _themePack != null;
		}
		
		private void _menuTheme_Popup(object sender, EventArgs e)
		{
			bool enabled = _themes.SelectedItems.Count > 0;
			_menuThemeDelete.Enabled = enabled;
			_menuThemeRename.Enabled = enabled;
			_menuThemeEdit.Enabled = enabled;
			_menuThemeSave.Enabled = enabled;
		}

		private void _menuThemeNew_Click(object sender, EventArgs e)
		{
			ThemeNameForm dlgName = new ThemeNameForm();
			// GenerateThemeName supplies the suggested name shown in the dialog.
			dlgName.ThemeName = _themePack.GenerateThemeName();
			
			if (dlgName.ShowDialog(this) != DialogResult.OK)
				return;
			
			// The dialog is shown again until CheckThemeName accepts the name or the user cancels;
			// New passes null as the second argument where Rename passes the old name.
			while (!_themePack.CheckThemeName(dlgName.ThemeName, null))
			{
				MessageBox.Show(this, "The specified name is not valid. " +
					"It is either the same as the name of one of the predefined " +
					"themes or equals the name of an existing theme in the pack." +
					"\nTheme name must also be a valid C# identifier.", "Invalid name",
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

				if (dlgName.ShowDialog(this) != DialogResult.OK)
					return;
			}
			
			EditableTheme newTheme = new EditableTheme();
			// The new theme is set up through Obtain from a freshly created Calendar before it is
			// named.
			newTheme.Obtain(new Calendar());
			newTheme.Name = dlgName.ThemeName;

			_themePack.Themes.Add(newTheme);
			_themes.Items.Add(newTheme.Name);
		}

		private void _menuThemeDelete_Click(object sender, EventArgs e)
		{
			if (_themes.SelectedItems.Count == 0)
				return;

			string themeName = _themes.SelectedItems[0].Text;

			DialogResult res = MessageBox.Show(this, "Are you sure you want to delete '" + themeName + "'?", "Delete Theme", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (res != DialogResult.Yes)
				return;
			
			// Editors showing this theme are closed before the theme leaves the pack, so their
			// closing handler still finds it.
			foreach (ThemeForm form in this.MdiChildren)
			{
				if (form.Theme.Name == themeName)
					form.Close();
			}
			
			foreach (ListViewItem item in _themes.Items)
			{
				if (item.Text == themeName)
				{
					_themes.Items.Remove(item);
					break;
				}
			}
			
			// GetTheme resolves the name to the theme object that Remove takes.
			_themePack.Themes.Remove(_themePack.GetTheme(themeName));
		}

		private void _menuThemeRename_Click(object sender, EventArgs e)
		{
			if (_themes.SelectedItems.Count == 0)
				return;

			string oldThemeName = _themes.SelectedItems[0].Text;
			ThemeNameForm dialog = new ThemeNameForm();
			dialog.ThemeName = oldThemeName;

			if (dialog.ShowDialog(this) != DialogResult.OK)
				return;

			while (!_themePack.CheckThemeName(dialog.ThemeName, oldThemeName))
			{
				MessageBox.Show(this, "The specified name is not valid. " +
					"It is either the same as the name of one of the predefined " +
					"theme ors equals the name of an existing theme in the pack." +
					"\nTheme name must also be a valid C# identifier.", "Invalid name",
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

				if (dialog.ShowDialog(this) != DialogResult.OK)
					return;
			}
			
			// Only the theme object and the selected list item are renamed; an open editor keeps
			// referring to the same object.
			EditableTheme theme = _themePack.GetTheme(oldThemeName);
			theme.Name = dialog.ThemeName;
			
			_themes.SelectedItems[0].Text = dialog.ThemeName;
		}
		
		private void _menuThemeEdit_Click(object sender, EventArgs e)
		{
			if (_themes.SelectedItems.Count > 0)
				this.EditTheme( _themes.SelectedItems[0].Text );
		}

		private void _menuThemeSave_Click(object sender, EventArgs e)
		{
			if (_themes.SelectedItems.Count == 0)
				return;

			string themeName = _themes.SelectedItems[0].Text;
			EditableTheme theme = _themePack.GetTheme(themeName);

			SaveFileDialog dialog = new SaveFileDialog();
			dialog.Filter = "XML Files (*.xml)|*.xml";
			dialog.AddExtension = true;
			if (dialog.ShowDialog(this) != DialogResult.OK)
				return;

			// Only the selected theme is written, not the whole pack.
			_themePack.SaveThemeToXml(theme, dialog.FileName);
		}

		private void _menuThemeLoad_Click(object sender, EventArgs e)
		{
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Filter = "XML Files (*.xml)|*.xml";
			dialog.AddExtension = true;
			if (dialog.ShowDialog(this) != DialogResult.OK)
				return;

			EditableTheme theme = new EditableTheme();
			_themePack.LoadThemeFromXml(theme, dialog.FileName);

			// A loaded theme whose name fails the check is dropped with a message, and neither the
			// pack nor the list changes.
			if (!_themePack.CheckThemeName(theme.Name, null))
			{
				MessageBox.Show(this, "The specified name is not valid. " +
					"It is either the same as the name of one of the predefined " +
					"themes or equals the name of an existing theme in the pack." +
					"\nTheme name must also be a valid C# identifier.", "Invalid name",
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			else
			{
				_themePack.Themes.Add(theme);
				_themes.Items.Add(theme.Name);
			}
		}

		private void _menuOptionsCompile_Click(object sender, EventArgs e)
		{
			// Earlier results are cleared because ShowInErrorList appends.
			this._errorsText.Clear();
			// Missing references go to a message box, while progress and compiler errors go to the
			// results panel.
			bool compiled = Compile(_themePack, new ProcessMessage(this.ShowMessageDialog), new ProcessMessage(this.ShowInErrorList));
			// Compile returns false only when a reference file is missing, so the panel also opens
			// when compilation itself reports errors.
			if (compiled)
			{
				this._errorsPanel.Visible = true;
				// Placing the caret at the end and scrolling shows the final summary line.
				this._errorsText.Select( this._errorsText.Text.Length, 0 );
				this._errorsText.ScrollToCaret();
				this._errorsText.Invalidate();
			}
		}
		
		private void _menuOptionsSettings_Click(object sender, EventArgs e)
		{
			// The grid edits the pack's options object directly, so comparing with the value saved
			// before the dialog detects a change of code provider.
			CodeProviderType lastType = _themePack.Options.CodeProviderType;
			SettingsForm form = new SettingsForm(_themePack.Options);
			form.ShowDialog(this);
			if (lastType != _themePack.Options.CodeProviderType)
			{
				foreach (ThemeForm themeForm in this.MdiChildren)
					themeForm.UpdateSourceCode();
			}
			
		}

		private void _closeBtn_Click(object sender, EventArgs e)
		{
			this._errorsPanel.Visible = false;
		}
		
		/// <summary>
		/// Resolves a reference in three steps: a file of that name next to this executable, then a
		/// loaded assembly whose name matches case-insensitively, then LoadWithPartialName. For
		/// "MindFusion.Common.dll" the last two steps search for "MindFusion.Common". Any exception
		/// in the last step returns the input unchanged.
		/// </summary>
		public static string FullReference(string relativeReference)
		{
			// First try to resolve a reference refering to the output folder
			Assembly myAssembly = Assembly.GetExecutingAssembly();
			string outputFolder = Path.GetDirectoryName(myAssembly.Location);
			string locationGuess = Path.Combine(outputFolder, relativeReference);
			if (File.Exists(locationGuess)) return locationGuess;

			// Extract assembly name if necessary
			string assemblyName;
			// The length check keeps Substring from failing on names shorter than ".dll".
			if (relativeReference.Length >= 4 &&
				String.Compare(relativeReference.Substring(relativeReference.Length - 4), ".dll", true) == 0)
				assemblyName = relativeReference.Substring(0, relativeReference.Length - 4);
			else
				assemblyName = relativeReference;

			// Second attempt: search for an assembly with the specified name
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
				if (String.Compare(a.GetName().Name, assemblyName, true) == 0)
					return a.Location;

			// Last attemt: try to load the assembly by a partial name
			try
			{
				Assembly a = Assembly.LoadWithPartialName(assemblyName);
				return a.Location;
			}
			catch
			{
				return relativeReference;
			}
		}

		/// <summary>
		/// Lets the static Compile report to a dialog, the results panel or the console.
		/// </summary>
		private delegate void ProcessMessage(string message);
		
		/// <summary>
		/// Returns false only when a reference cannot be found; otherwise it compiles and reports
		/// success or each error through message, returning true either way.
		/// </summary>
		private static bool Compile(ThemePack pack, ProcessMessage messageFatalError, ProcessMessage message)
		{
			SourceCodeOptions options = pack.Options;

			// Obtain the references in full form
			string commonRef = options.CommonReference;
			// A reference that is not an existing path is passed through FullReference unless
			// empty, and fails only if the result is still not a file.
			if (!File.Exists(commonRef))
			{
				if (!String.IsNullOrEmpty(commonRef))
					commonRef = FullReference(commonRef);
				if (!File.Exists(commonRef))
				{
					messageFatalError("The specified MindFusion.Common.dll reference does not exist.\r\nPlease go to Options -> Settings and specify a valid reference.");
					return false;
				}
			}
			string schedulingRef = options.PlannerReference;
			if (!File.Exists(schedulingRef))
			{
				if (!String.IsNullOrEmpty(schedulingRef))
					schedulingRef = FullReference(schedulingRef);
				if (!File.Exists(schedulingRef))
				{
					messageFatalError("The specified MindFusion.Scheduling.dll reference does not exist.\r\nPlease go to Options -> Settings and specify a valid reference.");
					return false;
				}
			}

			// Gather source from each theme until we have full pack
			string[] packSource = new string[pack.Themes.Count];
			for (int i = 0; i < pack.Themes.Count; i++)
			{
				EditableTheme theme = pack.Themes[i] as EditableTheme;
				packSource[i] = theme.GenerateSourceCode(options);
			}

			// Compile the package
			CodeDomProvider provider = options.CreateCodeProvider();
			CompilerParameters parameters = new CompilerParameters();

			parameters.GenerateExecutable = false;
			// The assembly is written to OutputFile on disk rather than kept in memory.
			parameters.GenerateInMemory = false;
			parameters.OutputAssembly = options.OutputFile;
			parameters.IncludeDebugInformation = false;

			// The System and System.Drawing references come from the options as they stand, with
			// no existence check.
			parameters.ReferencedAssemblies.Add(options.SystemReference);
			parameters.ReferencedAssemblies.Add(options.SystemDrawingReference);
			parameters.ReferencedAssemblies.Add(commonRef);
			parameters.ReferencedAssemblies.Add(schedulingRef);
						
			message("Compiling '" + options.OutputFile + "'...\r\n");

			CompilerResults compileResults = provider.CompileAssemblyFromSource(parameters, packSource);
			if (compileResults.Errors.Count == 0)
			{
				message("\r\n");
				message("Compilation successful!\r\n");
			}
			else
			{
				foreach (CompilerError error in compileResults.Errors)
				{
					message("Error (" + error.ErrorNumber + "): " + error.ErrorText + "\r\n");
				}
				
				message("\r\n");
				message("Compilation failed: " + compileResults.Errors.Count.ToString() + " errors.\r\n");
			}

			return true;
		}

		private void ShowMessageDialog(string message)
		{
			MessageBox.Show(this, message);
		}

		private void ShowInErrorList(string message)
		{
			// Appends, so a full compile run builds up in the panel.
			_errorsText.Text += message;
		}

		private static void ShowInConsole(string message)
		{
			Console.Out.Write(message);
		}
		#endregion _Events_

		#region _Properties_

		/// <summary>
		/// Returns whichever pack is current; File &gt; New swaps in a new instance.
		/// </summary>
		public ThemePack ThemePack
		{
			get { return _themePack; }
		}

		#endregion _Properties_
	}
}
