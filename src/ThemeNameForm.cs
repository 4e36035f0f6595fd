/*
 * Provides a small fixed-size dialog for typing a theme name. The OK and Cancel buttons carry
 * DialogResult values and are also the form's Accept and Cancel buttons, so pressing Enter or
 * Escape closes the dialog with the matching result. ThemeName reads and writes the text box
 * directly, so a name can be filled in before the dialog is shown and read back after it closes.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace MindFusion.Scheduling.WinForms.Tools.ThemeEditor
{
	/// <summary>
	/// Represents a form allowing the user to enter a name for a theme.
	/// </summary>
	public class ThemeNameForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button _btnOk;
		private System.Windows.Forms.Button _btnCancel;
		private System.Windows.Forms.Label _label;
		private System.Windows.Forms.TextBox _textBox;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Constructs an instance of the ThemeNameForm class.
		/// </summary>
		public ThemeNameForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ThemeNameForm));
            this._btnOk = new System.Windows.Forms.Button();
            this._btnCancel = new System.Windows.Forms.Button();
            this._label = new System.Windows.Forms.Label();
            this._textBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // _btnOk
            // 
            this._btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._btnOk.Location = new System.Drawing.Point(68, 88);
            this._btnOk.Name = "_btnOk";
            this._btnOk.Size = new System.Drawing.Size(80, 24);
            this._btnOk.TabIndex = 2;
            this._btnOk.Text = "OK";
            // 
            // _btnCancel
            // 
            this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btnCancel.Location = new System.Drawing.Point(156, 88);
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.Size = new System.Drawing.Size(80, 24);
            this._btnCancel.TabIndex = 3;
            this._btnCancel.Text = "Cancel";
            // 
            // _label
            // 
            this._label.Location = new System.Drawing.Point(8, 24);
            this._label.Name = "_label";
            this._label.Size = new System.Drawing.Size(120, 16);
            this._label.TabIndex = 0;
            this._label.Text = "Name:";
            // 
            // _textBox
            // 
            this._textBox.Location = new System.Drawing.Point(8, 40);
            this._textBox.Name = "_textBox";
            this._textBox.Size = new System.Drawing.Size(288, 20);
            this._textBox.TabIndex = 1;
            this._textBox.Text = "";
            // 
            // ThemeNameForm
            // 
            this.AcceptButton = this._btnOk;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this._btnCancel;
            this.ClientSize = new System.Drawing.Size(304, 126);
            this.Controls.Add(this._textBox);
            this.Controls.Add(this._label);
            this.Controls.Add(this._btnOk);
            this.Controls.Add(this._btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ThemeNameForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Enter Theme Name";
            this.ResumeLayout(false);

        }
		#endregion

		/// <summary>
		/// Gets or sets the name of the theme.
		/// </summary>
		public string ThemeName
		{
			get { return _textBox.Text; }
			set { _textBox.Text = value; }
		}
	}
}
