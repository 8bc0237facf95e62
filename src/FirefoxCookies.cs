/*
 * Lets the user sort cookie site names for one Firefox profile into a delete list and a save list.
 * On load, saved names come from the value names under a per-profile key in HKEY_CURRENT_USER. The
 * delete list gets each distinct first field of Cookies.txt in Path that is not already saved.
 * Moving names to the save list writes one registry value per name, and moving them back deletes
 * it. Each move writes the registry at once, so OK only closes the dialog. Profile, Path and
 * ColorScheme are static and must be set before the form loads.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;

namespace CleanMOCache
{
	/// <summary>
	/// A form that allows you to edit Firefox Cookies that you have saved.
	/// </summary>
	public class FirefoxCookies:System.Windows.Forms.Form
	{
		/// <summary>
		/// Inserted into the registry key path used by every handler, so it selects which profile's
		/// saved names are read and changed.
		/// </summary>
		public static string Profile;
		/// <summary>
		/// Folder that GetCookies reads Cookies.txt from.
		/// </summary>
		public static string Path;
		/// <summary>
		/// The value "CleanMOCache" gives the four move buttons a Gainsboro background; any other
		/// value, null included, gives WhiteSmoke.
		/// </summary>
		public static string ColorScheme;
		/// <summary>
		/// Longest name added to the save list during this dialog. It only grows, so
		/// HorizontalExtent is raised but never lowered.
		/// </summary>
		private int SaveCookieLength = 0;
		/// <summary>
		/// Same as SaveCookieLength, but for names added to the delete list.
		/// </summary>
		private int DeleteCookieLength = 0;
		private System.Windows.Forms.Button firefox_delete_cookie_button;
		private System.Windows.Forms.Button firefox_save_cookie_button;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ListBox firefox_save_cookies_listbox;
		private System.Windows.Forms.ListBox firefox_delete_cookies_listbox;
		private System.Windows.Forms.Button ok_button;
		private System.Windows.Forms.Button firefox_save_all_cookies_button;
		private System.Windows.Forms.Button firefox_delete_all_cookies_button;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FirefoxCookies()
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
			// Designer components are released only on an explicit dispose, not from the finalizer
			// path.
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
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.firefox_delete_cookie_button = new System.Windows.Forms.Button();
			this.firefox_save_cookie_button = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.firefox_save_cookies_listbox = new System.Windows.Forms.ListBox();
			this.firefox_delete_cookies_listbox = new System.Windows.Forms.ListBox();
			this.ok_button = new System.Windows.Forms.Button();
			this.firefox_save_all_cookies_button = new System.Windows.Forms.Button();
			this.firefox_delete_all_cookies_button = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// firefox_delete_cookie_button
			// 
			this.firefox_delete_cookie_button.BackColor = System.Drawing.SystemColors.Control;
			this.firefox_delete_cookie_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.firefox_delete_cookie_button.Location = new System.Drawing.Point(216, 208);
			this.firefox_delete_cookie_button.Name = "firefox_delete_cookie_button";
			this.firefox_delete_cookie_button.TabIndex = 20;
			this.firefox_delete_cookie_button.Text = "<< Delete";
			this.firefox_delete_cookie_button.Click += new System.EventHandler(this.firefox_delete_cookie_button_Click);
			// 
			// firefox_save_cookie_button
			// 
			this.firefox_save_cookie_button.BackColor = System.Drawing.SystemColors.Control;
			this.firefox_save_cookie_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.firefox_save_cookie_button.Location = new System.Drawing.Point(216, 96);
			this.firefox_save_cookie_button.Name = "firefox_save_cookie_button";
			this.firefox_save_cookie_button.TabIndex = 19;
			this.firefox_save_cookie_button.Text = "Save >>";
			this.firefox_save_cookie_button.Click += new System.EventHandler(this.firefox_save_cookie_button_Click);
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.DarkSlateBlue;
			this.label4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label4.ForeColor = System.Drawing.Color.White;
			this.label4.Location = new System.Drawing.Point(304, 24);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(184, 16);
			this.label4.TabIndex = 18;
			this.label4.Text = "Save Cookies";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.DarkSlateBlue;
			this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Location = new System.Drawing.Point(16, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(184, 16);
			this.label1.TabIndex = 17;
			this.label1.Text = "Delete Cookies";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// firefox_save_cookies_listbox
			// 
			this.firefox_save_cookies_listbox.Location = new System.Drawing.Point(304, 48);
			this.firefox_save_cookies_listbox.Name = "firefox_save_cookies_listbox";
			this.firefox_save_cookies_listbox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.firefox_save_cookies_listbox.Size = new System.Drawing.Size(184, 277);
			this.firefox_save_cookies_listbox.TabIndex = 16;
			// 
			// firefox_delete_cookies_listbox
			// 
			this.firefox_delete_cookies_listbox.Location = new System.Drawing.Point(16, 48);
			this.firefox_delete_cookies_listbox.Name = "firefox_delete_cookies_listbox";
			this.firefox_delete_cookies_listbox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.firefox_delete_cookies_listbox.Size = new System.Drawing.Size(184, 277);
			this.firefox_delete_cookies_listbox.TabIndex = 15;
			// 
			// ok_button
			// 
			this.ok_button.BackColor = System.Drawing.SystemColors.Control;
			this.ok_button.Location = new System.Drawing.Point(408, 352);
			this.ok_button.Name = "ok_button";
			this.ok_button.TabIndex = 21;
			this.ok_button.Text = "OK";
			this.ok_button.Click += new System.EventHandler(this.ok_button_Click);
			// 
			// firefox_save_all_cookies_button
			// 
			this.firefox_save_all_cookies_button.BackColor = System.Drawing.SystemColors.Control;
			this.firefox_save_all_cookies_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.firefox_save_all_cookies_button.Location = new System.Drawing.Point(216, 128);
			this.firefox_save_all_cookies_button.Name = "firefox_save_all_cookies_button";
			this.firefox_save_all_cookies_button.TabIndex = 23;
			this.firefox_save_all_cookies_button.Text = "All >>";
			this.firefox_save_all_cookies_button.Click += new System.EventHandler(this.firefox_save_all_cookies_button_Click);
			// 
			// firefox_delete_all_cookies_button
			// 
			this.firefox_delete_all_cookies_button.BackColor = System.Drawing.SystemColors.Control;
			this.firefox_delete_all_cookies_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.firefox_delete_all_cookies_button.Location = new System.Drawing.Point(216, 240);
			this.firefox_delete_all_cookies_button.Name = "firefox_delete_all_cookies_button";
			this.firefox_delete_all_cookies_button.TabIndex = 24;
			this.firefox_delete_all_cookies_button.Text = "<< All";
			this.firefox_delete_all_cookies_button.Click += new System.EventHandler(this.firefox_delete_all_cookies_button_Click);
			// 
			// FirefoxCookies
			// 
			this.AcceptButton = this.ok_button;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(504, 389);
			this.ControlBox = false;
			this.Controls.Add(this.firefox_delete_all_cookies_button);
			this.Controls.Add(this.firefox_save_all_cookies_button);
			this.Controls.Add(this.ok_button);
			this.Controls.Add(this.firefox_delete_cookie_button);
			this.Controls.Add(this.firefox_save_cookie_button);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.firefox_save_cookies_listbox);
			this.Controls.Add(this.firefox_delete_cookies_listbox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FirefoxCookies";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Manage Firefox Cookies";
			this.Load += new System.EventHandler(this.FirefoxCookies_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void cancel_button_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		/// <summary>
		/// Loads the button and menu colors based on ColorScheme.
		/// </summary>
		private void FirefoxCookies_Load(object sender, System.EventArgs e)
		{
			// Exact, case-sensitive string comparison.
			if(ColorScheme == "CleanMOCache")
			{
				firefox_save_cookie_button.BackColor = Color.Gainsboro;
				firefox_delete_cookie_button.BackColor = Color.Gainsboro;
				firefox_save_all_cookies_button.BackColor = Color.Gainsboro;
				firefox_delete_all_cookies_button.BackColor = Color.Gainsboro;
			}
			else
			{
				firefox_save_cookie_button.BackColor = Color.WhiteSmoke;
				firefox_delete_cookie_button.BackColor = Color.WhiteSmoke;
				firefox_save_all_cookies_button.BackColor = Color.WhiteSmoke;
				firefox_delete_all_cookies_button.BackColor = Color.WhiteSmoke;
			}

			// Load the saved cookies.
			string Key = "Software\\PrisaFen\\CleanMOCache 1.0\\Firefox\\" + Profile + "\\Saved Cookies";
			// Opened read-only. If the key does not exist the method returns here, so the delete
			// list is not filled either.
			RegistryKey RegData = Registry.CurrentUser.OpenSubKey(Key);
			if(RegData == null)
			{
				return;
			}
			// Only the value names matter, since each one is a saved site. The stored data is
			// never read.
			string[] values = RegData.GetValueNames();
			RegData.Close();

			if(values.Length > 0)
			{
				foreach(string item in values)
				{
					firefox_save_cookies_listbox.Items.Add(item);
				}
			}

			//Load all cookies.
			string[] Cookies = GetCookies();
			// GetCookies fills its fixed array from index 0, so real names come first and unused
			// slots are null.
			if(Cookies.Length > 0)
			{
				foreach(string item in Cookies)
				{
					// The first null slot marks the end of the names read from the file, so
					// loading stops there.
					if(item == null)
					{
						return;
					}
					// A name already in the save list is kept out of the delete list, so no name
					// appears in both lists.
					if(!(firefox_save_cookies_listbox.Items.Contains(item)))
					{
						firefox_delete_cookies_listbox.Items.Add(item);
					}
				}
			}
		}

		/// <summary>
		/// Gets the entire cookie collection, reads from the Cookies.txt file.
		/// </summary>
		private string[] GetCookies()
		{
			StreamReader cookie_file;
			// Fixed 30000 slots. If the file cannot be opened, this all-null array is returned,
			// and the loader stops at its first slot.
			string[]saved_cookies = new string[30000];

			// Open the Cookies.txt file.
			try
			{
				cookie_file = new StreamReader(Path + @"\Cookies.txt");
			}
			catch
			{
				return saved_cookies;
			}
			string[] variables;
			string line;
			int j = 0;
			bool match = false;

			// Read in a cookie.
			while ((line = cookie_file.ReadLine()) != null)
			{
				try
				{
					// Lines starting with '#' are comment lines in the Netscape cookies.txt
					// format. On an empty line, line[0] throws and the catch falls through. Split
					// then yields a single empty field, which the check below skips.
					if(line[0] == '#')
					{
						continue;
					}
				}
				catch{}

				// Parse the line by '\t'.
				try
				{
					// Fields are tab-separated, and the first one is the cookie's domain, which is
					// the only field kept.
					variables = line.Split('\t');
				}
				catch
				{
					return null;
				}

				// Make sure the cookie is valid.
				if (variables[0] != "")
				{
					// Check for duplicates.
					if (saved_cookies != null)
					{
						// Scans the filled slots and stops at the first null. Example: with slots
						// "a.com", "b.com", null and a line whose domain is "b.com", match becomes
						// true and nothing is stored.
						foreach(string item in saved_cookies)
						{
							if(item == variables[0])
							{
								match = true;
							}
							else
							{
								if(item == null)
									break;
							}
						}
					}
					// Set the cookies in the array.
					if( !match)
						saved_cookies[j++] = variables[0]; 
					else
						match = false;
				}
			}
			// Cookies.txt is read and closed on each load and not written by this form.
			cookie_file.Close();
			return saved_cookies;
		}


		/// <summary>
		/// The Save Cookie button moves the selected entries to the save cookie list.
		/// </summary>
		private void firefox_save_cookie_button_Click(object sender, System.EventArgs e)
		{
			// SelectedIndex is -1 when nothing is selected, so this holds when at least one row is
			// selected.
			if(firefox_delete_cookies_listbox.SelectedIndex >= 0)
			{
				string Key = "Software\\PrisaFen\\CleanMOCache 1.0\\Firefox\\" + Profile + "\\Saved Cookies";
				// Opened writable. If the key is missing nothing moves, because the lists are only
				// changed after this check.
				RegistryKey RegData = Registry.CurrentUser.OpenSubKey(Key, true);
				if(RegData == null)
				{
					return;
				}

				// First save the indexes of the selected items.
				int n = 0;
				// Indices are copied before any removal, because removing rows changes
				// SelectedIndices.
				int[] indices = new int[firefox_delete_cookies_listbox.SelectedIndices.Count];
				foreach(int i in firefox_delete_cookies_listbox.SelectedIndices)
				{
					indices[n++] = i;
				}
				foreach(string item in firefox_delete_cookies_listbox.SelectedItems)
				{
					firefox_save_cookies_listbox.Items.Add(item);

					// Adjust the horizontal length of list box
					if(item.Length > SaveCookieLength)
					{
						// This allows about 8 pixels per character, so a 30-character site gives
						// 240. The extent only grows while the dialog is open.
						firefox_save_cookies_listbox.HorizontalExtent = item.Length * 8;
						SaveCookieLength = item.Length;
					}
					try
					{
						// Each site becomes a value name with data 0. A failed write is ignored,
						// and the name still moves to the save list.
						RegData.SetValue(item, 0);
					}
					catch {}
				}

				// Next remove any selected items.
				// The list is scrolled to its first row before rows are removed: under Mono, a list box
				// throws once the row at its top is removed.
				firefox_delete_cookies_listbox.TopIndex = 0;
				// Removes rows from the highest index down, so earlier removals do not shift later
				// ones. With rows 2 and 5 selected, row 5 goes first and then row 2.
				for(int i=n-1; i>=0; --i)
				{
					firefox_delete_cookies_listbox.Items.RemoveAt(indices[i]);
				}

				// Commits the new values before the key handle is closed.
				RegData.Flush();
				RegData.Close();
			}		
		}
		/// <summary>
		/// The Delete Cookie button moves the selected entries to the delete cookie list.
		/// </summary>
		private void firefox_delete_cookie_button_Click(object sender, System.EventArgs e)
		{
			// Holds when at least one saved name is selected.
			if(firefox_save_cookies_listbox.SelectedIndex >= 0)
			{
				string Key = "Software\\PrisaFen\\CleanMOCache 1.0\\Firefox\\" + Profile + "\\Saved Cookies";
				RegistryKey RegData = Registry.CurrentUser.OpenSubKey(Key, true);
				if(RegData == null)
				{
					return;
				}

				// First save the indexes of the selected items.
				int n = 0;
				int[] indices = new int[firefox_save_cookies_listbox.SelectedIndices.Count];
				foreach(int i in firefox_save_cookies_listbox.SelectedIndices)
				{
					indices[n++] = i;
				}
				foreach(string item in firefox_save_cookies_listbox.SelectedItems)
				{
					firefox_delete_cookies_listbox.Items.Add(item);

					// Adjust the horizontal length of list box
					if(item.Length > DeleteCookieLength)
					{
						firefox_delete_cookies_listbox.HorizontalExtent = item.Length * 8;
						DeleteCookieLength = item.Length;
					}
					try
					{
						// Passing true makes a missing value throw, but the catch ignores it, and
						// the name still moves to the delete list.
						RegData.DeleteValue(item, true);
					}
					catch {}
				}

				// Next remove any selected items.
				firefox_save_cookies_listbox.TopIndex = 0;
				// Removes rows from the highest index down, for the same reason as in the save
				// handler.
				for(int i=n-1; i>=0; --i)
				{
					firefox_save_cookies_listbox.Items.RemoveAt(indices[i]);
				}
				RegData.Flush();
				RegData.Close();
			}		
		}
		/// <summary>
		/// Selects all of the Cookies and moves them to the save cookie list.
		/// </summary>
		private void firefox_save_all_cookies_button_Click(object sender, System.EventArgs e)
		{
			int max = firefox_delete_cookies_listbox.Items.Count;
			// Selects every row so the same move path as the single-move button handles the whole
			// list.
			for(int i = 0; i< max; ++i)
				firefox_delete_cookies_listbox.SetSelected(i, true);
			// False when the list is empty, so no key is opened.
			if(firefox_delete_cookies_listbox.SelectedIndex >= 0)
			{
				string Key = "Software\\PrisaFen\\CleanMOCache 1.0\\Firefox\\" + Profile + "\\Saved Cookies";
				RegistryKey RegData = Registry.CurrentUser.OpenSubKey(Key, true);
				if(RegData == null)
				{
					return;
				}

				// First save the indexes of the selected items.
				int n = 0;
				int[] indices = new int[firefox_delete_cookies_listbox.SelectedIndices.Count];
				foreach(int i in firefox_delete_cookies_listbox.SelectedIndices)
				{
					indices[n++] = i;
				}
				foreach(string item in firefox_delete_cookies_listbox.SelectedItems)
				{
					firefox_save_cookies_listbox.Items.Add(item);

					// Adjust the horizontal length of list box
					if(item.Length > SaveCookieLength)
					{
						firefox_save_cookies_listbox.HorizontalExtent = item.Length * 8;
						SaveCookieLength = item.Length;
					}
					try
					{
						RegData.SetValue(item, 0);
					}
					catch {}
				}

				// Next remove any selected items.
				firefox_delete_cookies_listbox.TopIndex = 0;
				for(int i=n-1; i>=0; --i)
				{
					firefox_delete_cookies_listbox.Items.RemoveAt(indices[i]);
				}

				RegData.Flush();
				RegData.Close();
			}
		}
		/// <summary>
		/// Selects all of the Cookies and moves them to the delete cookie list.
		/// </summary>
		private void firefox_delete_all_cookies_button_Click(object sender, System.EventArgs e)
		{
			int max = firefox_save_cookies_listbox.Items.Count;
			// Selects every saved row before moving them all back.
			for(int i = 0; i< max; ++i)
				firefox_save_cookies_listbox.SetSelected(i, true);
			if(firefox_save_cookies_listbox.SelectedIndex >= 0)
			{
				string Key = "Software\\PrisaFen\\CleanMOCache 1.0\\Firefox\\" + Profile + "\\Saved Cookies";
				RegistryKey RegData = Registry.CurrentUser.OpenSubKey(Key, true);
				if(RegData == null)
				{
					return;
				}

				// First save the indexes of the selected items.
				int n = 0;
				int[] indices = new int[firefox_save_cookies_listbox.SelectedIndices.Count];
				foreach(int i in firefox_save_cookies_listbox.SelectedIndices)
				{
					indices[n++] = i;
				}
				foreach(string item in firefox_save_cookies_listbox.SelectedItems)
				{
					firefox_delete_cookies_listbox.Items.Add(item);

					// Adjust the horizontal length of list box
					if(item.Length > DeleteCookieLength)
					{
						firefox_delete_cookies_listbox.HorizontalExtent = item.Length * 8;
						DeleteCookieLength = item.Length;
					}
					try
					{
						// Removes each saved name from the registry. A missing value throws and is
						// ignored.
						RegData.DeleteValue(item, true);
					}
					catch {}
				}

				// Next remove any selected items.
				firefox_save_cookies_listbox.TopIndex = 0;
				for(int i=n-1; i>=0; --i)
				{
					firefox_save_cookies_listbox.Items.RemoveAt(indices[i]);
				}
				// Flushes the deletions before the key handle is closed.
				RegData.Flush();
				RegData.Close();
			}
		}

		/// <summary>
		/// Closes the dialog box.
		/// </summary>
		private void ok_button_Click(object sender, System.EventArgs e)
		{
			// All registry changes were written when the names moved, so closing needs no further
			// saving.
			this.Close();
		}
	}
}
