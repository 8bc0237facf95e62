/*
 * Shows and edits one browser's stored profile directory in a modal dialog, reading it from and
 * writing it to a per-user registry key. The Load handler colours the buttons from the shared
 * static ColorScheme and fills the text box from the value that BrowserName selects. It then
 * clears OnLoaded, so later text edits count as unsaved changes. Change Profile copies a path
 * chosen in a ProfileSelection dialog, Save writes the text back, and Exit asks for confirmation
 * while changes are unsaved.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Microsoft.Win32;

namespace CleanMOCache
{
	public class ShowProfile : Form
	{
		Label description_label;
		TextBox profile_textbox;
		Button change_profile_button;
		Button cancel_button;
		Button accept_button;
        Label status_label;
		private Container components = null;

        /// <summary>
        /// Static, so one value is shared by every instance; it is read at load and passed on when
        /// ProfileSelection opens.
        /// </summary>
        public static string ColorScheme = "";
        public string BrowserName = "";
        public string Version = "";
        private bool ProfileChanged = false;
        /// <summary>
        /// Stays true until Load has filled the text box, so the TextChanged raised by that fill
        /// does not mark the profile as modified.
        /// </summary>
        private bool OnLoaded = true;

		public ShowProfile()
		{
			InitializeComponent();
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

		private void InitializeComponent()
		{
            this.description_label = new Label();
            this.profile_textbox = new TextBox();
            this.change_profile_button = new Button();
            this.cancel_button = new Button();
            this.accept_button = new Button();
            this.status_label = new Label();
            this.SuspendLayout();
            // 
            // description_label
            // 
            this.description_label.BackColor = Color.DarkSlateBlue;
            this.description_label.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            this.description_label.ForeColor = Color.White;
            this.description_label.Location = new Point(24, 16);
            this.description_label.Name = "description_label";
            this.description_label.Size = new Size(272, 16);
            this.description_label.TabIndex = 0;
            this.description_label.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // profile_textbox
            // 
            this.profile_textbox.Location = new Point(24, 40);
            this.profile_textbox.Name = "profile_textbox";
            this.profile_textbox.Size = new Size(472, 20);
            this.profile_textbox.TabIndex = 1;
            this.profile_textbox.Text = "";
            this.profile_textbox.TextChanged += new EventHandler(this.ProfileModified);
            // 
            // change_profile_button
            // 
            this.change_profile_button.FlatStyle = FlatStyle.Flat;
            this.change_profile_button.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
            this.change_profile_button.Location = new Point(144, 88);
            this.change_profile_button.Name = "change_profile_button";
            this.change_profile_button.Size = new Size(112, 23);
            this.change_profile_button.TabIndex = 2;
            this.change_profile_button.Text = "Change Profile";
            this.change_profile_button.Click += new EventHandler(this.change_profile_button_Click);
            // 
            // cancel_button
            // 
            this.cancel_button.DialogResult = DialogResult.Cancel;
            this.cancel_button.FlatStyle = FlatStyle.Flat;
            this.cancel_button.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
            this.cancel_button.Location = new Point(384, 88);
            this.cancel_button.Name = "cancel_button";
            this.cancel_button.Size = new Size(112, 23);
            this.cancel_button.TabIndex = 3;
            this.cancel_button.Text = "Exit";
            this.cancel_button.Click += new EventHandler(this.cancel_button_Click);
            // 
            // accept_button
            // 
            this.accept_button.FlatStyle = FlatStyle.Flat;
            this.accept_button.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
            this.accept_button.Location = new Point(264, 88);
            this.accept_button.Name = "accept_button";
            this.accept_button.Size = new Size(112, 23);
            this.accept_button.TabIndex = 4;
            this.accept_button.Text = "Save";
            this.accept_button.Click += new EventHandler(this.accept_button_Click);
            // 
            // status_label
            // 
            this.status_label.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            this.status_label.ForeColor = Color.White;
            this.status_label.Location = new Point(352, 16);
            this.status_label.Name = "status_label";
            this.status_label.Size = new Size(144, 16);
            this.status_label.TabIndex = 5;
            this.status_label.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // ShowProfile
            // 
            this.AcceptButton = this.accept_button;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.cancel_button;
            this.ClientSize = new System.Drawing.Size(520, 133);
            this.ControlBox = false;
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                      this.status_label,
                      this.accept_button,
                      this.cancel_button,
                      this.change_profile_button,
                      this.profile_textbox,
                      this.description_label});
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.Name = "ShowProfile";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Current Profile Directory";
            this.Load += new EventHandler(this.ShowProfile_Load);
            this.ResumeLayout(false);

		}

		private void ShowProfile_Load(object sender, System.EventArgs e)
		{
			if(ShowProfile.ColorScheme == "CleanMOCache")
            {
				accept_button.BackColor = Color.Gainsboro;
				change_profile_button.BackColor = Color.Gainsboro;
				cancel_button.BackColor = Color.Gainsboro;
			}
			else
			{
				accept_button.BackColor = Color.WhiteSmoke;
				change_profile_button.BackColor = Color.WhiteSmoke;
				cancel_button.BackColor = Color.WhiteSmoke;
			}
			
			string tmp = "";
			RegistryKey tmpKey = Registry.CurrentUser.OpenSubKey(
			                          @"Software\PrisaFen\CleanMOCache 1.0\Options");
			// Returning here leaves OnLoaded true, so later edits never set ProfileChanged or the
			// Modified status.
			if(tmpKey == null) return;
			if(BrowserName == "Mozilla")
			{
				description_label.Text = "Current profile directory for Mozilla";
				try{tmp = (string)tmpKey.GetValue("Mozilla Profile Directory");}catch{}
			}
			else if(BrowserName == "Firefox")
			{
				description_label.Text = "Current profile directory for Firefox";
				try{tmp = (string)tmpKey.GetValue("Firefox Profile Directory");}catch{}
			}
			// GetValue returns null for a missing value, and a BrowserName other than Mozilla or
			// Firefox leaves tmp empty; both cases show "Not Set".
			if(String.IsNullOrEmpty(tmp))
				profile_textbox.Text = "Not Set";
			else
				profile_textbox.Text = tmp;
			tmpKey.Close();
			OnLoaded = false;
		}

		private void cancel_button_Click(object sender, System.EventArgs e)
		{
			
			// Answering No keeps the dialog open with its edits intact.
			if(ProfileChanged == true)
			{
				if (MessageBox.Show("Exit without saving?", Version, MessageBoxButtons.YesNo ) == DialogResult.Yes)
					this.Close();
				else
					return;
			}
			this.Close();
		}

		private void change_profile_button_Click(object sender, System.EventArgs e)
		{
			ProfileSelection newForm = new ProfileSelection();
			// A scheme outside these four leaves the new form's default colour and
			// ProfileSelection.ColorScheme as they were.
			if(ShowProfile.ColorScheme == "CleanMOCache")
			{
				newForm.BackColor = Color.GhostWhite;
				ProfileSelection.ColorScheme = "CleanMOCache";
			}
			else if(ShowProfile.ColorScheme == "Blue")
			{
				newForm.BackColor = Color.LightSkyBlue;
				ProfileSelection.ColorScheme = "Blue";
			}
			else if(ShowProfile.ColorScheme == "Green")
			{
				newForm.BackColor = Color.LightGreen;
				ProfileSelection.ColorScheme = "Green";
			}
			else if(ShowProfile.ColorScheme == "Gray")
			{
				newForm.BackColor = Color.LightGray;
				ProfileSelection.ColorScheme = "Gray";
			}
			if(newForm.ShowDialog() == DialogResult.OK)
			{
				// Assigning Text also raises ProfileModified, which shows the red Modified status.
				profile_textbox.Text = newForm.FullPath;
				ProfileChanged = true;
			}
		}

		private void accept_button_Click(object sender, System.EventArgs e)
		{
			string tmpPath;
			bool Stored = false;
			// "Not Set" is the placeholder that Load shows, not a directory, so it is not stored.
			if(profile_textbox.Text == "Not Set") return;
			RegistryKey tmpKey = Registry.CurrentUser.OpenSubKey(
			                          @"Software\PrisaFen\CleanMOCache 1.0\Options", true);
			if(tmpKey == null) return;
			if(BrowserName== "Mozilla")
			{
				tmpPath = profile_textbox.Text;
				try{tmpKey.SetValue("Mozilla Profile Directory", tmpPath); Stored = true;}catch{}
			}
			else if(BrowserName == "Firefox")
			{
				tmpPath = profile_textbox.Text;
				try{tmpKey.SetValue("Firefox Profile Directory", tmpPath); Stored = true;}catch{}
			}
			// Runs even when nothing was written, so the key is always closed.
			tmpKey.Flush();
			tmpKey.Close();
			// A failed write, or a BrowserName other than Mozilla or Firefox, stores nothing.
			if(Stored == false) return;
			ProfileChanged = false;
			status_label.Text = "Saved";
			status_label.BackColor = Color.Green;
		}

		/// <summary>
		/// Handles every TextChanged after load, including programmatic ones.
		/// </summary>
		private void ProfileModified(object sender, EventArgs e)
		{
			if(OnLoaded == true)
				return;
			
			ProfileChanged = true;
			status_label.Text = "Modified";
			status_label.BackColor = Color.Red;
		}
	}
}
