/*
 * Shows the given SourceCodeOptions in a PropertyGrid that edits that object directly, so changes
 * reach the caller as they are made. Closing is refused until the namespace is non-empty and
 * passes Utilities.CheckIdentifier.
 */
namespace MindFusion.Scheduling.WinForms.Tools.ThemeEditor
{
	using System.ComponentModel;
	using System.Windows.Forms;

	public class SettingsForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PropertyGrid _properties;
		private System.ComponentModel.Container components = null;

		public SettingsForm(SourceCodeOptions options)
		{
			InitializeComponent();

			_properties.SelectedObject = options;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region _Windows Form Designer generated code_

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SettingsForm));
			this._properties = new System.Windows.Forms.PropertyGrid();
			this.SuspendLayout();
			// 
			// _properties
			// 
			this._properties.CommandsVisibleIfAvailable = true;
			this._properties.Dock = System.Windows.Forms.DockStyle.Fill;
			this._properties.HelpVisible = false;
			this._properties.LargeButtons = false;
			this._properties.LineColor = System.Drawing.SystemColors.ScrollBar;
			this._properties.Location = new System.Drawing.Point(0, 0);
			this._properties.Name = "_properties";
			this._properties.Size = new System.Drawing.Size(304, 326);
			this._properties.TabIndex = 0;
			this._properties.Text = "PropertyGrid";
			this._properties.ToolbarVisible = false;
			this._properties.ViewBackColor = System.Drawing.SystemColors.Window;
			this._properties.ViewForeColor = System.Drawing.SystemColors.WindowText;
			// 
			// SettingsForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(304, 326);
			this.Controls.Add(this._properties);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "SettingsForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Settings";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.SettingsForm_Closing);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Every close path runs this check, so the dialog cannot be dismissed while the namespace
		/// is invalid.
		/// </summary>
		private void SettingsForm_Closing(object sender, CancelEventArgs e)
		{
			SourceCodeOptions options = _properties.SelectedObject as SourceCodeOptions;
			if (options.Namespace == "")
			{
				MessageBox.Show("The namespace cannot be empty.");
				e.Cancel = true;
			}
			else if (!Utilities.CheckIdentifier(options.Namespace))
			{
				MessageBox.Show("The namespace is not a valid C# identifier.");
				e.Cancel = true;
			}
			else
				e.Cancel = false;
		}
	}

}
