/*
 * A fixed dialog that collects a folder path and a subfolder flag. The path can be typed or picked
 * with Browse. OK and Cancel close it through their own DialogResult values, and the caller then
 * reads the controls through FullPath and RecursiveDeletion. The label, check box and buttons are
 * protected so that a derived dialog can retitle, hide or recolour them.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace CleanMOCache
{
	/// <summary>
	/// Lets the user pick a folder, given as FullPath, and say whether its subfolders go with it,
	/// given as RecursiveDeletion.
	/// </summary>
	public class SelectDirectory : System.Windows.Forms.Form
	{
		protected System.Windows.Forms.Label description_label;
		private System.Windows.Forms.TextBox directory_textbox;
		private System.Windows.Forms.Button browse_button;
		protected System.Windows.Forms.CheckBox recursive_checkbox;
		protected System.Windows.Forms.Button ok_button;
		protected System.Windows.Forms.Button cancel_button;
		private System.ComponentModel.Container components = null;

		public SelectDirectory()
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
			this.description_label = new System.Windows.Forms.Label();
			this.directory_textbox = new System.Windows.Forms.TextBox();
			this.browse_button = new System.Windows.Forms.Button();
			this.recursive_checkbox = new System.Windows.Forms.CheckBox();
			this.ok_button = new System.Windows.Forms.Button();
			this.cancel_button = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// description_label
			// 
			this.description_label.BackColor = System.Drawing.Color.DarkSlateBlue;
			this.description_label.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.description_label.ForeColor = System.Drawing.Color.White;
			this.description_label.Location = new System.Drawing.Point(16, 16);
			this.description_label.Name = "description_label";
			this.description_label.Size = new System.Drawing.Size(336, 16);
			this.description_label.TabIndex = 5;
			this.description_label.Text = "Select Directory to Delete";
			this.description_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// directory_textbox
			// 
			this.directory_textbox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.directory_textbox.Location = new System.Drawing.Point(16, 40);
			this.directory_textbox.Name = "directory_textbox";
			this.directory_textbox.Size = new System.Drawing.Size(336, 21);
			this.directory_textbox.TabIndex = 0;
			this.directory_textbox.Text = "";
			// 
			// browse_button
			// 
			this.browse_button.BackColor = System.Drawing.SystemColors.Control;
			this.browse_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.browse_button.Location = new System.Drawing.Point(368, 40);
			this.browse_button.Name = "browse_button";
			this.browse_button.Size = new System.Drawing.Size(96, 23);
			this.browse_button.TabIndex = 1;
			this.browse_button.Text = "Browse";
			this.browse_button.Click += new System.EventHandler(this.browse_button_Click);
			// 
			// recursive_checkbox
			// 
			this.recursive_checkbox.BackColor = System.Drawing.Color.Transparent;
			this.recursive_checkbox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.recursive_checkbox.Location = new System.Drawing.Point(16, 72);
			this.recursive_checkbox.Name = "recursive_checkbox";
			this.recursive_checkbox.Size = new System.Drawing.Size(336, 16);
			this.recursive_checkbox.TabIndex = 2;
			this.recursive_checkbox.Text = "Delete its subdirectories too";
			// 
			// ok_button
			// 
			this.ok_button.BackColor = System.Drawing.SystemColors.Control;
			this.ok_button.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ok_button.Location = new System.Drawing.Point(308, 104);
			this.ok_button.Name = "ok_button";
			this.ok_button.TabIndex = 3;
			this.ok_button.Text = "OK";
			// 
			// cancel_button
			// 
			this.cancel_button.BackColor = System.Drawing.SystemColors.Control;
			this.cancel_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancel_button.Location = new System.Drawing.Point(388, 104);
			this.cancel_button.Name = "cancel_button";
			this.cancel_button.TabIndex = 4;
			this.cancel_button.Text = "Cancel";
			// 
			// SelectDirectory
			// 
			this.AcceptButton = this.ok_button;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.CancelButton = this.cancel_button;
			this.ClientSize = new System.Drawing.Size(480, 138);
			this.ControlBox = false;
			this.Controls.Add(this.cancel_button);
			this.Controls.Add(this.ok_button);
			this.Controls.Add(this.recursive_checkbox);
			this.Controls.Add(this.browse_button);
			this.Controls.Add(this.directory_textbox);
			this.Controls.Add(this.description_label);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "SelectDirectory";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Add Directory";
			this.ResumeLayout(false);

		}
		#endregion

		public string FullPath
		{
			get
			{
				return directory_textbox.Text;
			}
		}

		public bool RecursiveDeletion
		{
			get
			{
				return recursive_checkbox.Checked;
			}
		}

		private void browse_button_Click(object sender, System.EventArgs e)
		{
			FolderBrowserDialog FolderDialog = new FolderBrowserDialog();
			// Seeding SelectedPath opens the browser at the typed folder; the text changes only on
			// OK, so cancelling keeps what was typed.
			FolderDialog.SelectedPath = directory_textbox.Text;
			if (FolderDialog.ShowDialog() == DialogResult.OK)
			{
				directory_textbox.Text = FolderDialog.SelectedPath;
			}
		}
	}
}
