/*
 * Shows a fixed-size notice dialog with a heading, two text labels and an OK button that closes
 * it; all its text is set in InitializeComponent and nothing is read or stored.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace CleanMOCache {
	/// <summary>
	/// Summary description for FirefoxNotice.
	/// </summary>
	public class FirefoxNotice : System.Windows.Forms.Form {
		private System.Windows.Forms.Button ok_button;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FirefoxNotice() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.ok_button = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// ok_button
			// 
			this.ok_button.Location = new System.Drawing.Point(144, 208);
			this.ok_button.Name = "ok_button";
			this.ok_button.TabIndex = 7;
			this.ok_button.Text = "OK";
			this.ok_button.Click += new System.EventHandler(this.ok_button_Click);
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.Location = new System.Drawing.Point(24, 160);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(328, 32);
			this.label3.TabIndex = 6;
			this.label3.Text = "This notice will not display again unless you re-install CleanMOCache";
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(13, 67);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(360, 77);
			this.label2.TabIndex = 5;
			this.label2.Text = "After clicking OK on this dialog box, please select the version of Mozilla/Firefox" +
				" that you are currently running by clicking on the Set Profile Directory button," +
				" then the Add button.  If you are unsure of the version number, start Mozilla/Fi" +
				"refox, click on the Help menu and select About.";
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.IndianRed;
			this.label1.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Location = new System.Drawing.Point(32, 19);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(320, 32);
			this.label1.TabIndex = 4;
			this.label1.Text = "Notice for Mozilla/Firefox Users";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// FirefoxNotice
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(386, 243);
			this.ControlBox = false;
			this.Controls.Add(this.ok_button);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Name = "FirefoxNotice";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Mozilla/Firefox Notice";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Closing is the form's only action; the form itself keeps no record of having been shown,
		/// so the label's promise about not showing again is not enforced here.
		/// </summary>
		private void ok_button_Click(object sender, System.EventArgs e) {
			this.Close();
		}
	}
}
