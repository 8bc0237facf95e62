/*
 * Shows a fixed, screen-centred dialog that tells the user to browse to the browser's executable
 * so the data directory can be found. OK is both the accept button and the only control that
 * closes the form, because the control box and the minimize and maximize boxes are turned off.
 */
#region Namespaces

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Security.Cryptography;
using Microsoft.Win32;
#endregion
namespace CleanMOCache
{
	#region RootForm

	public class OperaNotice : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button ok_button;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public OperaNotice()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.ok_button = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.IndianRed;
			this.label1.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Location = new System.Drawing.Point(72, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(240, 32);
			this.label1.TabIndex = 0;
			this.label1.Text = "Notice for Opera Users";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(16, 72);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(360, 96);
			this.label2.TabIndex = 1;
			this.label2.Text = "After clicking OK on this dialog box, please click on \'Set Opera Data Directory\' " +
				"and browse to your Opera executable (i.e., C:\\Program Files\\Opera75\\opera.exe).  T" +
				"his will fix the issue some CleanMOCache users are experiencing with the program" +
				" not locating the Opera data directory correctly.";
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.Location = new System.Drawing.Point(32, 184);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(328, 32);
			this.label3.TabIndex = 2;
			this.label3.Text = "This notice will not display again unless you re-install CleanMOCache";
			// 
			// ok_button
			// 
			this.ok_button.Location = new System.Drawing.Point(152, 232);
			this.ok_button.Name = "ok_button";
			this.ok_button.TabIndex = 3;
			this.ok_button.Text = "OK";
			this.ok_button.Click += new System.EventHandler(this.ok_button_Click);
			// 
			// OperaNotice
			// 
			this.AcceptButton = this.ok_button;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(384, 266);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.ok_button,
																		  this.label3,
																		  this.label2,
																		  this.label1});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OperaNotice";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Opera Notice";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Closing is the only action taken here. No setting is written to record that the notice
		/// was shown.
		/// </summary>
		private void ok_button_Click(object sender, System.EventArgs e)
		{
			Close();
		}
	}
	#endregion
}
