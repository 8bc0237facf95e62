/*
 * Splits the cookie hosts of one profile into two lists: hosts to delete and hosts to keep. The
 * static Profile, Path and ColorScheme must be set before the form loads. On load, the keep list
 * comes from the value names under the profile's Saved Cookies registry key, and the delete list
 * from the distinct first fields of Path\Cookies.txt that are not already kept. Each move button
 * copies the selected rows to the other list, adds or removes the matching registry value, then
 * removes the moved rows from the source list. The registry is written at each click, so OK only
 * closes the form.
 */
namespace CleanMOCache
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.IO;

	public class MozillaCookies : System.Windows.Forms.Form
	{
		/// <summary>
		/// Longest item length seen so far in each list, so the scroll width only grows while the
		/// dialog is open.
		/// </summary>
		private int SaveCookieLength = 0;
		/// <summary>
		/// Counterpart of SaveCookieLength for the delete list.
		/// </summary>
		private int DeleteCookieLength = 0;
		private System.Windows.Forms.Button mozilla_delete_cookie_button;
		private System.Windows.Forms.Button mozilla_save_cookie_button;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.ListBox mozilla_save_cookies_listbox;
		private System.Windows.Forms.ListBox mozilla_delete_cookies_listbox;
		private System.Windows.Forms.Button ok_button;
		private System.Windows.Forms.Button mozilla_delete_all_cookies_button;
		private System.Windows.Forms.Button mozilla_save_all_cookies_button;
		/// <summary>
		/// Names the subkey that holds this profile's Saved Cookies key; every handler that touches
		/// the registry builds its path from it.
		/// </summary>
		public static string Profile;
		/// <summary>
		/// Folder in which GetCookies opens Cookies.txt.
		/// </summary>
		public static string Path;
		public static string ColorScheme;
		private System.ComponentModel.Container components = null;

		public MozillaCookies()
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

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.mozilla_delete_cookie_button = new System.Windows.Forms.Button();
			this.mozilla_save_cookie_button = new System.Windows.Forms.Button();
			this.label9 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.mozilla_save_cookies_listbox = new System.Windows.Forms.ListBox();
			this.mozilla_delete_cookies_listbox = new System.Windows.Forms.ListBox();
			this.ok_button = new System.Windows.Forms.Button();
			this.mozilla_delete_all_cookies_button = new System.Windows.Forms.Button();
			this.mozilla_save_all_cookies_button = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// mozilla_delete_cookie_button
			// 
			this.mozilla_delete_cookie_button.BackColor = System.Drawing.SystemColors.Control;
			this.mozilla_delete_cookie_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.mozilla_delete_cookie_button.Location = new System.Drawing.Point(216, 208);
			this.mozilla_delete_cookie_button.Name = "mozilla_delete_cookie_button";
			this.mozilla_delete_cookie_button.TabIndex = 37;
			this.mozilla_delete_cookie_button.Text = "<< Delete";
			this.mozilla_delete_cookie_button.Click += new System.EventHandler(this.mozilla_delete_cookie_button_Click);
			// 
			// mozilla_save_cookie_button
			// 
			this.mozilla_save_cookie_button.BackColor = System.Drawing.SystemColors.Control;
			this.mozilla_save_cookie_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.mozilla_save_cookie_button.Location = new System.Drawing.Point(216, 96);
			this.mozilla_save_cookie_button.Name = "mozilla_save_cookie_button";
			this.mozilla_save_cookie_button.TabIndex = 36;
			this.mozilla_save_cookie_button.Text = "Save >>";
			this.mozilla_save_cookie_button.Click += new System.EventHandler(this.mozilla_save_cookie_button_Click);
			// 
			// label9
			// 
			this.label9.BackColor = System.Drawing.Color.DarkSlateBlue;
			this.label9.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
			this.label9.ForeColor = System.Drawing.Color.White;
			this.label9.Location = new System.Drawing.Point(304, 24);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(184, 16);
			this.label9.TabIndex = 35;
			this.label9.Text = "Save Cookies";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label12
			// 
			this.label12.BackColor = System.Drawing.Color.DarkSlateBlue;
			this.label12.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
			this.label12.ForeColor = System.Drawing.Color.White;
			this.label12.Location = new System.Drawing.Point(16, 24);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(184, 16);
			this.label12.TabIndex = 34;
			this.label12.Text = "Delete Cookies";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// mozilla_save_cookies_listbox
			// 
			this.mozilla_save_cookies_listbox.Location = new System.Drawing.Point(304, 48);
			this.mozilla_save_cookies_listbox.Name = "mozilla_save_cookies_listbox";
			this.mozilla_save_cookies_listbox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.mozilla_save_cookies_listbox.Size = new System.Drawing.Size(184, 277);
			this.mozilla_save_cookies_listbox.TabIndex = 33;
			// 
			// mozilla_delete_cookies_listbox
			// 
			this.mozilla_delete_cookies_listbox.Location = new System.Drawing.Point(16, 48);
			this.mozilla_delete_cookies_listbox.Name = "mozilla_delete_cookies_listbox";
			this.mozilla_delete_cookies_listbox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.mozilla_delete_cookies_listbox.Size = new System.Drawing.Size(184, 277);
			this.mozilla_delete_cookies_listbox.TabIndex = 32;
			// 
			// ok_button
			// 
			this.ok_button.BackColor = System.Drawing.SystemColors.Control;
			this.ok_button.Location = new System.Drawing.Point(408, 352);
			this.ok_button.Name = "ok_button";
			this.ok_button.TabIndex = 38;
			this.ok_button.Text = "OK";
			this.ok_button.Click += new System.EventHandler(this.ok_button_Click);
			// 
			// mozilla_delete_all_cookies_button
			// 
			this.mozilla_delete_all_cookies_button.BackColor = System.Drawing.SystemColors.Control;
			this.mozilla_delete_all_cookies_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.mozilla_delete_all_cookies_button.Location = new System.Drawing.Point(215, 239);
			this.mozilla_delete_all_cookies_button.Name = "mozilla_delete_all_cookies_button";
			this.mozilla_delete_all_cookies_button.TabIndex = 41;
			this.mozilla_delete_all_cookies_button.Text = "<< All";
			this.mozilla_delete_all_cookies_button.Click += new System.EventHandler(this.mozilla_delete_all_cookies_button_Click);
			// 
			// mozilla_save_all_cookies_button
			// 
			this.mozilla_save_all_cookies_button.BackColor = System.Drawing.SystemColors.Control;
			this.mozilla_save_all_cookies_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.mozilla_save_all_cookies_button.Location = new System.Drawing.Point(215, 127);
			this.mozilla_save_all_cookies_button.Name = "mozilla_save_all_cookies_button";
			this.mozilla_save_all_cookies_button.TabIndex = 40;
			this.mozilla_save_all_cookies_button.Text = "All >>";
			this.mozilla_save_all_cookies_button.Click += new System.EventHandler(this.mozilla_save_all_cookies_button_Click);
			// 
			// MozillaCookies
			// 
			this.AcceptButton = this.ok_button;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(504, 389);
			this.ControlBox = false;
			this.Controls.Add(this.mozilla_delete_all_cookies_button);
			this.Controls.Add(this.mozilla_save_all_cookies_button);
			this.Controls.Add(this.ok_button);
			this.Controls.Add(this.mozilla_delete_cookie_button);
			this.Controls.Add(this.mozilla_save_cookie_button);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.mozilla_save_cookies_listbox);
			this.Controls.Add(this.mozilla_delete_cookies_listbox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "MozillaCookies";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Manage Mozilla Cookies";
			this.Load += new System.EventHandler(this.MozillaCookies_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void cancel_button_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void MozillaCookies_Load(object sender, System.EventArgs e)
		{
			// Only the scheme named CleanMOCache gets Gainsboro buttons; every other value, null
			// included, gets WhiteSmoke.
			if (ColorScheme == "CleanMOCache")
			{
				mozilla_save_cookie_button.BackColor = System.Drawing.Color.Gainsboro;
				mozilla_delete_cookie_button.BackColor = System.Drawing.Color.Gainsboro;
				mozilla_save_all_cookies_button.BackColor = System.Drawing.Color.Gainsboro;
				mozilla_delete_all_cookies_button.BackColor = System.Drawing.Color.Gainsboro;
			}
			else
			{
				mozilla_save_cookie_button.BackColor = System.Drawing.Color.WhiteSmoke;
				mozilla_delete_cookie_button.BackColor = System.Drawing.Color.WhiteSmoke;
				mozilla_save_all_cookies_button.BackColor = System.Drawing.Color.WhiteSmoke;
				mozilla_delete_all_cookies_button.BackColor = System.Drawing.Color.WhiteSmoke;
			}

			// populate the save list box
			string key2 = "Software\\PrisaFen\\CleanMOCache 1.0\\Mozilla\\" + Profile + "\\" + "Saved Cookies";
			Microsoft.Win32.RegistryKey info2 = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(key2);
			// Without the Saved Cookies key the form shows both lists empty, because the delete
			// list is filled after this return.
			if (info2 == null)
				return;

			string[] value_names = info2.GetValueNames();
			info2.Close();
			if (value_names.Length > 0)
			{
				foreach (string value_name in value_names)
				{
					mozilla_save_cookies_listbox.Items.Add(value_name);
				}
			}
			
			// populate the delete list box
			string[] cookies_array = GetCookies();
			if (cookies_array.Length > 0)
			{
				foreach (string cookie in cookies_array)
				{
					if (cookie == null) return;
					// A host that is already kept is not offered for deletion, so each host starts
					// in only one list.
					if (!mozilla_save_cookies_listbox.Items.Contains(cookie))
						mozilla_delete_cookies_listbox.Items.Add(cookie);
				}
			}
		}

		/// <summary>
		/// Reads Cookies.txt line by line and returns each distinct host, meaning the text before
		/// the first tab, in file order. Example: lines '.a.com\tTRUE...', '.b.com\t...' and
		/// '.a.com\t...' give {'.a.com', '.b.com', null, ...}. If the file cannot be opened, the
		/// all-null array comes back and the caller adds nothing.
		/// </summary>
		private string[] GetCookies()
		{
			StreamReader sr;
			string[] address_array = new string[30000];
			string[] line_array;
			string line;
			int index = 0;
			bool found = false;

			try
			{
				sr = new StreamReader(Path + "\\" + "Cookies.txt");
			}
			catch
			{
				return address_array;
			}

			while ((line = sr.ReadLine()) != null)
			{
				try
				{
					// Lines starting with '#' are skipped. An empty line throws here, the
					// exception is ignored, and its empty first field then skips it below.
					if (line[0] == '#') continue;
				}
				catch
				{
				}

				try
				{
					line_array = line.Split('\t');
				}
				catch
				{
					return null;
				}
				if (line_array[0] != "")
				{
					if (address_array != null)
					{
						// Linear scan of the stored hosts for a match; found is cleared after each
						// duplicate so the next line starts unflagged.
						foreach (string addy in address_array)
						{
							if (addy == line_array[0])
								found = true;
							else if (addy == "")
								break;
						}
					}
					if (!found)
						address_array[index++] = line_array[0];
					else
						found = false;
				}
			}
			sr.Close();
			return (address_array);
		}
        


		private void mozilla_save_cookie_button_Click(object sender, System.EventArgs e)
		{
			// SelectedIndex is -1 when nothing is selected, and the click then does nothing.
			if (mozilla_delete_cookies_listbox.SelectedIndex >= 0)
			{
				string key = "Software\\PrisaFen\\CleanMOCache 1.0\\Mozilla\\" + Profile + "\\" + "Saved Cookies";
				Microsoft.Win32.RegistryKey info = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(key, true);
				// If the Saved Cookies key cannot be opened for writing, the handler stops before
				// moving anything.
				if (info == null)
					return;
				// Indices are copied before any row is removed, because removing rows changes
				// SelectedIndices.
				int[] deletion_array = new int[mozilla_delete_cookies_listbox.SelectedIndices.Count];
				int i = 0;
				foreach (int j in mozilla_delete_cookies_listbox.SelectedIndices)
				{
					deletion_array[i++] = j;
				}

				foreach (string item in mozilla_delete_cookies_listbox.SelectedItems)
				{
					mozilla_save_cookies_listbox.Items.Add(item);
					if (item.Length > SaveCookieLength)
					{
						// Allows about 8 pixels per character, so a 30-character host sets the
						// scroll width to 240.
						mozilla_save_cookies_listbox.HorizontalExtent = item.Length * 8;
						SaveCookieLength = item.Length;
					}
					try
					{
						// A kept host is stored as a value whose name is the host and whose data
						// is 0; only the names are read back at load.
						info.SetValue(item, 0);
					}
					catch
					{
					}
				}
				// Removes from the highest index down so earlier indices stay valid. With 2 and 5
				// selected, removing 2 first would shift 5 to 4.
				// The list is scrolled to its first row before rows are removed: under Mono, a list box
				// throws once the row at its top is removed.
				mozilla_delete_cookies_listbox.TopIndex = 0;
				for (int index = i - 1; index >= 0; index--)
				{
					mozilla_delete_cookies_listbox.Items.RemoveAt(deletion_array[index]);
				}
				// Flush writes the changes out before the key is closed.
				info.Flush();
				info.Close();
			}

		}

		private void mozilla_delete_cookie_button_Click(object sender, System.EventArgs e)
		{
			if (mozilla_save_cookies_listbox.SelectedIndex >= 0)
			{
				string key = "Software\\PrisaFen\\CleanMOCache 1.0\\Mozilla\\" + Profile + "\\" + "Saved Cookies";
				Microsoft.Win32.RegistryKey info = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(key, true);
				if (info == null)
					return;
				int[] deletion_array = new int[mozilla_save_cookies_listbox.SelectedIndices.Count];
				int i = 0;
				foreach (int j in mozilla_save_cookies_listbox.SelectedIndices)
				{
					deletion_array[i++] = j;
				}

				foreach (string item in mozilla_save_cookies_listbox.SelectedItems)
				{
					mozilla_delete_cookies_listbox.Items.Add(item);
					if (item.Length > DeleteCookieLength)
					{
						mozilla_delete_cookies_listbox.HorizontalExtent = item.Length * 8;
						DeleteCookieLength = item.Length;
					}
					try
					{
						// The second argument makes a missing value throw; that error is ignored,
						// so the row still moves.
						info.DeleteValue(item, true);
					}
					catch
					{
					}
				}
				mozilla_save_cookies_listbox.TopIndex = 0;
				for (int index = i - 1; index >= 0; index--)
				{
					mozilla_save_cookies_listbox.Items.RemoveAt(deletion_array[index]);
				}
				info.Flush();
				info.Close();
			}
		}

		private void mozilla_save_all_cookies_button_Click(object sender, System.EventArgs e)
		{
			// Selects every row and then runs the same steps as the single save; on an empty list
			// SelectedIndex stays -1 and nothing happens.
			int count = mozilla_delete_cookies_listbox.Items.Count;
			for (int i = 0; i < count; i++)
			{
				mozilla_delete_cookies_listbox.SetSelected(i, true);
			}
			if (mozilla_delete_cookies_listbox.SelectedIndex >= 0)
			{
				string key = "Software\\PrisaFen\\CleanMOCache 1.0\\Mozilla\\" + Profile + "\\" + "Saved Cookies";
				Microsoft.Win32.RegistryKey info = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(key, true);
				if (info == null)
					return;
				int[] deletion_array = new int[mozilla_delete_cookies_listbox.SelectedIndices.Count];
				int j = 0;
				foreach (int k in mozilla_delete_cookies_listbox.SelectedIndices)
				{
					deletion_array[j++] = k;
				}

				foreach (string item in mozilla_delete_cookies_listbox.SelectedItems)
				{
					mozilla_save_cookies_listbox.Items.Add(item);
					if (item.Length > SaveCookieLength)
					{
						mozilla_save_cookies_listbox.HorizontalExtent = item.Length * 8;
						SaveCookieLength = item.Length;
					}
					try
					{
						info.SetValue(item, 0);
					}
					catch
					{
					}
				}
				mozilla_delete_cookies_listbox.TopIndex = 0;
				for (int index = j - 1; index >= 0; index--)
				{
					mozilla_delete_cookies_listbox.Items.RemoveAt(deletion_array[index]);
				}
				info.Flush();
				info.Close();
			}
		}

		private void mozilla_delete_all_cookies_button_Click(object sender, System.EventArgs e)
		{
			// Follows the same pattern as the save-all handler, moving every kept host back to the
			// delete list and removing its registry value.
			int count = mozilla_save_cookies_listbox.Items.Count;
			for (int i = 0; i < count; i++)
			{
				mozilla_save_cookies_listbox.SetSelected(i, true);
			}
			if (mozilla_save_cookies_listbox.SelectedIndex >= 0)
			{
				string key = "Software\\PrisaFen\\CleanMOCache 1.0\\Mozilla\\" + Profile + "\\" + "Saved Cookies";
				Microsoft.Win32.RegistryKey info = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(key, true);
				if (info == null)
					return;
				int[] deletion_array = new int[mozilla_save_cookies_listbox.SelectedIndices.Count];
				int j = 0;
				foreach (int k in mozilla_save_cookies_listbox.SelectedIndices)
				{
					deletion_array[j++] = k;
				}

				foreach (string item in mozilla_save_cookies_listbox.SelectedItems)
				{
					mozilla_delete_cookies_listbox.Items.Add(item);
					if (item.Length > DeleteCookieLength)
					{
						mozilla_delete_cookies_listbox.HorizontalExtent = item.Length * 8;
						DeleteCookieLength = item.Length;
					}
					try
					{
						info.DeleteValue(item, true);
					}
					catch
					{
					}
				}
				mozilla_save_cookies_listbox.TopIndex = 0;
				for (int index = j - 1; index >= 0; index--)
				{
					mozilla_save_cookies_listbox.Items.RemoveAt(deletion_array[index]);
				}
				info.Flush();
				info.Close();
			}
		}

		private void ok_button_Click(object sender, System.EventArgs e)
		{
			Close();
		}
	}
}
