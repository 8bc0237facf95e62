/*
 * A fixed dialog with no control box, centred on its parent: Enter runs the OK check through
 * AcceptButton, Cancel or Escape closes it with Cancel, and the caller reads AdditiveName
 * afterwards.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace CleanMOCache
{
	/// <summary>
	/// Asks for the name of a new additive. The name becomes the file's name and the root element
	/// of its XML, so only a name that is not empty and holds no spaces returns OK.
	/// </summary>
	public class GetAdditiveName : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label name_label;
		private System.Windows.Forms.TextBox name_textbox;
		private System.Windows.Forms.Button ok_button;
		private System.Windows.Forms.Button cancel_button;
		private System.ComponentModel.Container components = null;

		public GetAdditiveName()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.name_label = new System.Windows.Forms.Label();
			this.name_textbox = new System.Windows.Forms.TextBox();
			this.ok_button = new System.Windows.Forms.Button();
			this.cancel_button = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// name_label
			// 
			this.name_label.BackColor = System.Drawing.Color.DarkSlateBlue;
			this.name_label.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.name_label.ForeColor = System.Drawing.Color.White;
			this.name_label.Location = new System.Drawing.Point(16, 16);
			this.name_label.Name = "name_label";
			this.name_label.Size = new System.Drawing.Size(288, 16);
			this.name_label.TabIndex = 3;
			this.name_label.Text = "Additive Name (no spaces)";
			this.name_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// name_textbox
			// 
			this.name_textbox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.name_textbox.Location = new System.Drawing.Point(16, 40);
			this.name_textbox.Name = "name_textbox";
			this.name_textbox.Size = new System.Drawing.Size(288, 21);
			this.name_textbox.TabIndex = 0;
			this.name_textbox.Text = "";
			// 
			// ok_button
			// 
			this.ok_button.BackColor = System.Drawing.SystemColors.Control;
			this.ok_button.Location = new System.Drawing.Point(148, 72);
			this.ok_button.Name = "ok_button";
			this.ok_button.TabIndex = 1;
			this.ok_button.Text = "OK";
			this.ok_button.Click += new System.EventHandler(this.ok_button_Click);
			// 
			// cancel_button
			// 
			this.cancel_button.BackColor = System.Drawing.SystemColors.Control;
			this.cancel_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancel_button.Location = new System.Drawing.Point(228, 72);
			this.cancel_button.Name = "cancel_button";
			this.cancel_button.TabIndex = 2;
			this.cancel_button.Text = "Cancel";
			// 
			// GetAdditiveName
			// 
			this.AcceptButton = this.ok_button;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.CancelButton = this.cancel_button;
			this.ClientSize = new System.Drawing.Size(320, 106);
			this.ControlBox = false;
			this.Controls.Add(this.cancel_button);
			this.Controls.Add(this.ok_button);
			this.Controls.Add(this.name_textbox);
			this.Controls.Add(this.name_label);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "GetAdditiveName";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Save Additive";
			this.ResumeLayout(false);

		}
		#endregion

		public string AdditiveName
		{
			get
			{
				// Returns the text as typed, with no trimming and no check.
				return name_textbox.Text;
			}
		}

		/// <summary>
		/// A name with a space, or none, closes the dialog with Retry, on which Additives shows its
		/// hint.
		/// </summary>
		private void ok_button_Click(object sender, System.EventArgs e)
		{
			// Setting DialogResult closes the modal dialog either way: "my additive" has a space
			// at index 2, so it gets Retry, while "Leftovers" gives -1 and OK.
			if (name_textbox.Text.Length > 0 && name_textbox.Text.IndexOf(' ') < 0)
			{
				this.DialogResult = DialogResult.OK;
			}
			else
			{
				this.DialogResult = DialogResult.Retry;
			}
		}
	}
}
