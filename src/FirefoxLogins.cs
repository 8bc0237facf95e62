/*
 * Lets the user sort a browser profile's saved logins into a keep list and a delete list. The keep
 * list is stored as value names under a per-profile key in the current user registry hive. The
 * caller sets the static Profile, Path and ColorScheme fields before the form loads. Load reads
 * the kept names from the registry, then lists on the delete side every login from signons.txt in
 * Path that is not already kept. Each move button updates the registry at once, not when OK is
 * clicked.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;

namespace CleanMOCache {
	/// <summary>
	/// Summary description for FirefoxLogins.
	/// </summary>
	public class FirefoxLogins : System.Windows.Forms.Form {
		private System.Windows.Forms.Button firefox_delete_password_button;
		private System.Windows.Forms.Button firefox_save_password_button;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ListBox firefox_save_passwords_listbox;
		private System.Windows.Forms.ListBox firefox_delete_passwords_listbox;
		private System.Windows.Forms.Button ok_button;
		private System.Windows.Forms.Button firefox_save_all_passwords_button;
		private System.Windows.Forms.Button firefox_delete_all_passwords_button;

		/// <summary>
		/// Set by the caller before the form is shown: Profile names the registry subkey, Path is
		/// the directory searched for signons.txt, and ColorScheme picks the button colours in
		/// Load. Being static, they are shared by every instance of this form.
		/// </summary>
		public static string Profile, Path, ColorScheme;
		/// <summary>
		/// These hold the longest item moved into each list so far in this form. Scroll width is
		/// set at 8 pixels per character, so a 40-character login gives a width of 320.
		/// </summary>
		private int SaveLoginLength = 0;
		private int DeleteLoginLength = 0;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FirefoxLogins() {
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
            this.firefox_delete_password_button = new System.Windows.Forms.Button();
            this.firefox_save_password_button = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.firefox_save_passwords_listbox = new System.Windows.Forms.ListBox();
            this.firefox_delete_passwords_listbox = new System.Windows.Forms.ListBox();
            this.ok_button = new System.Windows.Forms.Button();
            this.firefox_save_all_passwords_button = new System.Windows.Forms.Button();
            this.firefox_delete_all_passwords_button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // firefox_delete_password_button
            // 
            this.firefox_delete_password_button.BackColor = System.Drawing.SystemColors.Control;
            this.firefox_delete_password_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.firefox_delete_password_button.Location = new System.Drawing.Point(216, 208);
            this.firefox_delete_password_button.Name = "firefox_delete_password_button";
            this.firefox_delete_password_button.TabIndex = 22;
            this.firefox_delete_password_button.Text = "<< Delete";
            this.firefox_delete_password_button.Click += new System.EventHandler(this.firefox_delete_password_button_Click);
            // 
            // firefox_save_password_button
            // 
            this.firefox_save_password_button.BackColor = System.Drawing.SystemColors.Control;
            this.firefox_save_password_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.firefox_save_password_button.Location = new System.Drawing.Point(216, 96);
            this.firefox_save_password_button.Name = "firefox_save_password_button";
            this.firefox_save_password_button.TabIndex = 21;
            this.firefox_save_password_button.Text = "Save >>";
            this.firefox_save_password_button.Click += new System.EventHandler(this.firefox_save_password_button_Click);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.label3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(304, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(184, 16);
            this.label3.TabIndex = 20;
            this.label3.Text = "Save Name/Password";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.label2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(16, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(184, 16);
            this.label2.TabIndex = 19;
            this.label2.Text = "Delete Name/Password";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // firefox_save_passwords_listbox
            // 
            this.firefox_save_passwords_listbox.Location = new System.Drawing.Point(304, 48);
            this.firefox_save_passwords_listbox.Name = "firefox_save_passwords_listbox";
            this.firefox_save_passwords_listbox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.firefox_save_passwords_listbox.Size = new System.Drawing.Size(184, 277);
            this.firefox_save_passwords_listbox.TabIndex = 18;
            // 
            // firefox_delete_passwords_listbox
            // 
            this.firefox_delete_passwords_listbox.Location = new System.Drawing.Point(16, 48);
            this.firefox_delete_passwords_listbox.Name = "firefox_delete_passwords_listbox";
            this.firefox_delete_passwords_listbox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.firefox_delete_passwords_listbox.Size = new System.Drawing.Size(184, 277);
            this.firefox_delete_passwords_listbox.TabIndex = 17;
            // 
            // ok_button
            // 
            this.ok_button.BackColor = System.Drawing.SystemColors.Control;
            this.ok_button.Location = new System.Drawing.Point(408, 352);
            this.ok_button.Name = "ok_button";
            this.ok_button.TabIndex = 23;
            this.ok_button.Text = "OK";
            this.ok_button.Click += new System.EventHandler(this.ok_button_Click);
            // 
            // firefox_save_all_passwords_button
            // 
            this.firefox_save_all_passwords_button.BackColor = System.Drawing.SystemColors.Control;
            this.firefox_save_all_passwords_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.firefox_save_all_passwords_button.Location = new System.Drawing.Point(216, 128);
            this.firefox_save_all_passwords_button.Name = "firefox_save_all_passwords_button";
            this.firefox_save_all_passwords_button.TabIndex = 25;
            this.firefox_save_all_passwords_button.Text = "All >>";
            this.firefox_save_all_passwords_button.Click += new System.EventHandler(this.firefox_save_all_passwords_button_Click);
            // 
            // firefox_delete_all_passwords_button
            // 
            this.firefox_delete_all_passwords_button.BackColor = System.Drawing.SystemColors.Control;
            this.firefox_delete_all_passwords_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.firefox_delete_all_passwords_button.Location = new System.Drawing.Point(215, 240);
            this.firefox_delete_all_passwords_button.Name = "firefox_delete_all_passwords_button";
            this.firefox_delete_all_passwords_button.TabIndex = 26;
            this.firefox_delete_all_passwords_button.Text = "<< All";
            this.firefox_delete_all_passwords_button.Click += new System.EventHandler(this.firefox_delete_all_passwords_button_Click);
            // 
            // FirefoxLogins
            // 
            this.AcceptButton = this.ok_button;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(504, 389);
            this.ControlBox = false;
            this.Controls.Add(this.firefox_delete_all_passwords_button);
            this.Controls.Add(this.firefox_save_all_passwords_button);
            this.Controls.Add(this.ok_button);
            this.Controls.Add(this.firefox_delete_password_button);
            this.Controls.Add(this.firefox_save_password_button);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.firefox_save_passwords_listbox);
            this.Controls.Add(this.firefox_delete_passwords_listbox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FirefoxLogins";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Manage Firefox Logins";
            this.Load += new System.EventHandler(this.FirefoxLogins_Load);
            this.ResumeLayout(false);

        }
		#endregion

		private void cancel_button_Click(object sender, System.EventArgs e) {
			this.Close();
		}

		private void FirefoxLogins_Load(object sender, System.EventArgs e) {

			// Only an exact match of this literal gives Gainsboro buttons; any other value, null
			// included, gives WhiteSmoke.
			if (ColorScheme == "CleanMOCache") {
				firefox_save_password_button.BackColor = Color.Gainsboro;
				firefox_delete_password_button.BackColor = Color.Gainsboro;
				firefox_save_all_passwords_button.BackColor = Color.Gainsboro;
				firefox_delete_all_passwords_button.BackColor = Color.Gainsboro;
			} else {
				firefox_save_password_button.BackColor = Color.WhiteSmoke;
				firefox_delete_password_button.BackColor = Color.WhiteSmoke;
				firefox_save_all_passwords_button.BackColor = Color.WhiteSmoke;
				firefox_delete_all_passwords_button.BackColor = Color.WhiteSmoke;
			}
			string sub_key = "Software\\PrisaFen\\CleanMOCache 1.0\\Firefox\\" + Profile + "\\Saved Logins";
			RegistryKey key;
			// Opened read-only here; if the key does not exist, Load stops at once and both lists
			// stay empty.
			key = Registry.CurrentUser.OpenSubKey(sub_key);
			if (key == null) return;
			// Each value name under the key is one kept login; the value data is not read.
			string[] logins = key.GetValueNames();
			key.Close();
			if (logins.Length > 0) {
				foreach (string login in logins) {
					firefox_save_passwords_listbox.Items.Add(login);
				}
			}

			// GetLogins fills its array from index 0, so the first null marks the end of the read
			// logins and ends Load. A login already in the keep list is not shown on the delete
			// side, while a login repeated in the file is added once per repeat.
			string[] all_logins = GetLogins();
			if (all_logins.Length > 0) {
				foreach (string login in all_logins) {
					if (login == null) return;
					if (!firefox_save_passwords_listbox.Items.Contains(login)) {
						firefox_delete_passwords_listbox.Items.Add(login);
					}
				}
			}
		}

		/// <summary>
		/// Returns a fixed array of 30000 slots, filled from index 0 with the line that follows
		/// each line starting with '.', skipping lines that start with '#' and empty lines. If
		/// signons.txt cannot be opened, the array comes back all null, which Load treats as no
		/// logins.
		/// </summary>
		private string[] GetLogins() {

			StreamReader sr;
			string[] login = new string[30000];
			string line;
			int i=0;
			bool get = false;

			try {
				sr = new StreamReader(Path + "\\signons.txt");
			} catch {
				return login;
			}

			while ((line = sr.ReadLine()) != null) {
				try {
					// An empty line makes line[0] throw; this catch swallows it and the next try
					// throws again and skips the line.
					if (line[0] == '#') continue;
				} catch {}
				try {
					if (line[0] == '.') {
						get = true;
						continue;
					}
				} catch {
					continue;
				}
				// Example: the lines '.', '#x', '' and 'site' record 'site', because comment and
				// empty lines in between leave the flag set; the flag is cleared once a login is
				// taken.
				if (get) {
					if (line != null) {
						login[i++] = line;
						get = false;
					}
				}
			}
			sr.Close();
			return login;
		}

		private void firefox_save_password_button_Click(object sender, System.EventArgs e) {

			// SelectedIndex is -1 when nothing is selected, so the click then does nothing; if the
			// writable key cannot be opened, no rows move either.
			if (firefox_delete_passwords_listbox.SelectedIndex >= 0) {

				string sub_key = "Software\\PrisaFen\\CleanMOCache 1.0\\Firefox\\" + Profile + "\\Saved Logins";
				RegistryKey key;
				key = Registry.CurrentUser.OpenSubKey(sub_key, true);
				if (key == null) return;

				// The indices are copied into an array so the removal loop below does not walk
				// SelectedIndices while rows are being taken out of the same list.
				int[] sel = new int[firefox_delete_passwords_listbox.SelectedIndices.Count];
				int si = 0;
				foreach (int i in firefox_delete_passwords_listbox.SelectedIndices) {
					sel[si++] = i;
				}
				foreach (string item in firefox_delete_passwords_listbox.SelectedItems) {
					firefox_save_passwords_listbox.Items.Add(item);
					// HorizontalExtent only grows: it follows the longest login added so far and
					// is not reduced when rows leave the list.
					if (item.Length > SaveLoginLength) {
						firefox_save_passwords_listbox.HorizontalExtent = item.Length * 8;
						SaveLoginLength = item.Length;
					}
					try {
						// A value named after the login, with data 0, marks it kept; any registry
						// error is ignored, so the row still moves even when nothing was written.
						key.SetValue(item, 0);
					} catch {}
				}
				// Indices come in ascending order, so removing from the last one keeps the earlier
				// indices valid.
				// The list is scrolled to its first row before rows are removed: under Mono, a list box
				// throws once the row at its top is removed.
				firefox_delete_passwords_listbox.TopIndex = 0;
				for (int i = si - 1; i >= 0; i--) {
					firefox_delete_passwords_listbox.Items.RemoveAt(sel[i]);
				}
				key.Flush();
				key.Close();
			}
		}

		/// <summary>
		/// Rows go from the keep list back to the delete list, and each one's registry value is
		/// removed, in the same order of steps as the save button.
		/// </summary>
		private void firefox_delete_password_button_Click(object sender, System.EventArgs e) {

			if (firefox_save_passwords_listbox.SelectedIndex >= 0) {
				string sub_key = "Software\\PrisaFen\\CleanMOCache 1.0\\Firefox\\" + Profile + "\\Saved Logins";
				RegistryKey key;
				key = Registry.CurrentUser.OpenSubKey(sub_key, true);
				if (key == null) return;


				int[] sel = new int[firefox_save_passwords_listbox.SelectedIndices.Count];
				int si = 0;
				foreach (int i in firefox_save_passwords_listbox.SelectedIndices) {
					sel[si++] = i;
				}
				foreach (string item in firefox_save_passwords_listbox.SelectedItems) {
					firefox_delete_passwords_listbox.Items.Add(item);
					if (item.Length > DeleteLoginLength) {
						firefox_delete_passwords_listbox.HorizontalExtent = item.Length * 8;
						DeleteLoginLength = item.Length;
					}
					try {
						// DeleteValue with true throws when the value is missing; the catch
						// ignores that, so the row still moves.
						key.DeleteValue(item, true);
					} catch {}
				}
				firefox_save_passwords_listbox.TopIndex = 0;
				for (int i = si - 1; i >= 0; i--) {
					firefox_save_passwords_listbox.Items.RemoveAt(sel[i]);
				}
				key.Flush();
				key.Close();
			}
		}

		/// <summary>
		/// Selects every row of the delete list, then runs the same steps as the single save
		/// button; with an empty list SelectedIndex stays -1 and nothing happens.
		/// </summary>
		private void firefox_save_all_passwords_button_Click(object sender, System.EventArgs e) {

			int count = firefox_delete_passwords_listbox.Items.Count;
			for (int i = 0; i < count; i++) {
				firefox_delete_passwords_listbox.SetSelected(i, true);
			}
			if (firefox_delete_passwords_listbox.SelectedIndex >= 0) {
				string sub_key = "Software\\PrisaFen\\CleanMOCache 1.0\\Firefox\\" + Profile + "\\Saved Logins";
				RegistryKey key;
				key = Registry.CurrentUser.OpenSubKey(sub_key, true);
				if (key == null) return;

				int[] sel = new int[firefox_delete_passwords_listbox.SelectedIndices.Count];
				int si = 0;
				foreach (int i in firefox_delete_passwords_listbox.SelectedIndices) {
					sel[si++] = i;
				}
				foreach (string item in firefox_delete_passwords_listbox.SelectedItems) {
					firefox_save_passwords_listbox.Items.Add(item);
					if (item.Length > SaveLoginLength) {
						firefox_save_passwords_listbox.HorizontalExtent = item.Length * 8;
						SaveLoginLength = item.Length;
					}
					try {
						key.SetValue(item, 0);
					} catch {}
				}
				firefox_delete_passwords_listbox.TopIndex = 0;
				for (int i = (si - 1); i >= 0; i--) {
					firefox_delete_passwords_listbox.Items.RemoveAt(sel[i]);
				}

				key.Flush();
				key.Close();
			}
		}

		/// <summary>
		/// Selects every row of the keep list and moves them all back, deleting each registry
		/// value; an empty list does nothing.
		/// </summary>
		private void firefox_delete_all_passwords_button_Click(object sender, System.EventArgs e) {

			int count = firefox_save_passwords_listbox.Items.Count;
			for (int i = 0; i < count; i++) {
				firefox_save_passwords_listbox.SetSelected(i, true);
			}
			if (firefox_save_passwords_listbox.SelectedIndex >= 0) {
				string sub_key = "Software\\PrisaFen\\CleanMOCache 1.0\\Firefox\\" + Profile + "\\Saved Logins";
				RegistryKey key;
				key = Registry.CurrentUser.OpenSubKey(sub_key, true);
				if (key == null) return;

				int[] sel = new int[firefox_save_passwords_listbox.SelectedIndices.Count];
				int si = 0;
				foreach (int i in firefox_save_passwords_listbox.SelectedIndices) {
					sel[si++] = i;
				}
				foreach (string item in firefox_save_passwords_listbox.SelectedItems) {
					firefox_delete_passwords_listbox.Items.Add(item);
					if (item.Length > DeleteLoginLength) {
						firefox_delete_passwords_listbox.HorizontalExtent = item.Length * 8;
						DeleteLoginLength = item.Length;
					}
					try {
						key.DeleteValue(item, true);
					} catch {}
				}
				firefox_save_passwords_listbox.TopIndex = 0;
				for (int i = (si - 1); i >= 0; i--) {
					firefox_save_passwords_listbox.Items.RemoveAt(sel[i]);
				}

				key.Flush();
				key.Close();
			}
		}

		/// <summary>
		/// Only closes the form, since every registry change was already made by the move buttons.
		/// </summary>
		private void ok_button_Click(object sender, System.EventArgs e) {
			this.Close();
		}
	}
}
