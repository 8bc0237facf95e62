/*
 * Lets the user sort one browser profile's stored logins into two lists: entries to keep, recorded
 * as value names under a per-profile key in the current user's registry, and entries left for
 * deletion. On load, the keep list is filled from that registry key and the delete list from the
 * sign-on file in Path, skipping names already kept. The four arrow buttons move the selected
 * entries, or all of them, between the lists and add or remove the matching registry value in the
 * same step. The static Profile, Path and ColorScheme fields must be set before the form loads.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Security.Cryptography;
using Microsoft.Win32;

namespace CleanMOCache
{
	public class MozillaLogins : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button mozilla_delete_password_button;
		private System.Windows.Forms.Button mozilla_save_password_button;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ListBox mozilla_save_passwords_listbox;
		private System.Windows.Forms.ListBox mozilla_delete_passwords_listbox;
		private System.Windows.Forms.Button ok_button;
		private System.Windows.Forms.Button mozilla_save_all_passwords_button;
		private System.Windows.Forms.Button mozilla_delete_all_passwords_button;
		
		/// <summary>
		/// Profile name inserted into the registry subkey path by Load and by every move handler.
		/// </summary>
		public static string Profile;
		/// <summary>
		/// Directory that GetLogins searches for the sign-on file.
		/// </summary>
		public static string Path;
		/// <summary>
		/// Picks the arrow buttons' back colour on load: Gainsboro for the "CleanMOCache" scheme,
		/// WhiteSmoke for any other value, including null.
		/// </summary>
		public static string ColorScheme;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Length of the longest entry added to the keep list so far. It only grows and sets that
		/// list's horizontal scroll width. Entries loaded on open are not counted.
		/// </summary>
		private int SaveLoginLength=0;
		private int DeleteLoginLength=0;
		public MozillaLogins()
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
			this.mozilla_delete_password_button = new System.Windows.Forms.Button();
			this.mozilla_save_password_button = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.mozilla_save_passwords_listbox = new System.Windows.Forms.ListBox();
			this.mozilla_delete_passwords_listbox = new System.Windows.Forms.ListBox();
			this.ok_button = new System.Windows.Forms.Button();
			this.mozilla_save_all_passwords_button = new System.Windows.Forms.Button();
			this.mozilla_delete_all_passwords_button = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// mozilla_delete_password_button
			// 
			this.mozilla_delete_password_button.BackColor = System.Drawing.SystemColors.Control;
			this.mozilla_delete_password_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.mozilla_delete_password_button.Location = new System.Drawing.Point(216, 208);
			this.mozilla_delete_password_button.Name = "mozilla_delete_password_button";
			this.mozilla_delete_password_button.TabIndex = 39;
			this.mozilla_delete_password_button.Text = "<< Delete";
			this.mozilla_delete_password_button.Click += new System.EventHandler(this.mozilla_delete_password_button_Click);
			// 
			// mozilla_save_password_button
			// 
			this.mozilla_save_password_button.BackColor = System.Drawing.SystemColors.Control;
			this.mozilla_save_password_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.mozilla_save_password_button.Location = new System.Drawing.Point(216, 96);
			this.mozilla_save_password_button.Name = "mozilla_save_password_button";
			this.mozilla_save_password_button.TabIndex = 38;
			this.mozilla_save_password_button.Text = "Save >>";
			this.mozilla_save_password_button.Click += new System.EventHandler(this.mozilla_save_password_button_Click);
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.DarkSlateBlue;
			this.label5.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label5.ForeColor = System.Drawing.Color.White;
			this.label5.Location = new System.Drawing.Point(304, 24);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(184, 16);
			this.label5.TabIndex = 37;
			this.label5.Text = "Save Name/Password";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.DarkSlateBlue;
			this.label6.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label6.ForeColor = System.Drawing.Color.White;
			this.label6.Location = new System.Drawing.Point(16, 24);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(184, 16);
			this.label6.TabIndex = 36;
			this.label6.Text = "Delete Name/Password";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// mozilla_save_passwords_listbox
			// 
			this.mozilla_save_passwords_listbox.Location = new System.Drawing.Point(304, 48);
			this.mozilla_save_passwords_listbox.Name = "mozilla_save_passwords_listbox";
			this.mozilla_save_passwords_listbox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.mozilla_save_passwords_listbox.Size = new System.Drawing.Size(184, 277);
			this.mozilla_save_passwords_listbox.TabIndex = 35;
			// 
			// mozilla_delete_passwords_listbox
			// 
			this.mozilla_delete_passwords_listbox.Location = new System.Drawing.Point(16, 48);
			this.mozilla_delete_passwords_listbox.Name = "mozilla_delete_passwords_listbox";
			this.mozilla_delete_passwords_listbox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.mozilla_delete_passwords_listbox.Size = new System.Drawing.Size(184, 277);
			this.mozilla_delete_passwords_listbox.TabIndex = 34;
			// 
			// ok_button
			// 
			this.ok_button.BackColor = System.Drawing.SystemColors.Control;
			this.ok_button.Location = new System.Drawing.Point(408, 352);
			this.ok_button.Name = "ok_button";
			this.ok_button.TabIndex = 40;
			this.ok_button.Text = "OK";
			this.ok_button.Click += new System.EventHandler(this.ok_button_Click);
			// 
			// mozilla_save_all_passwords_button
			// 
			this.mozilla_save_all_passwords_button.BackColor = System.Drawing.SystemColors.Control;
			this.mozilla_save_all_passwords_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.mozilla_save_all_passwords_button.Location = new System.Drawing.Point(216, 128);
			this.mozilla_save_all_passwords_button.Name = "mozilla_save_all_passwords_button";
			this.mozilla_save_all_passwords_button.TabIndex = 42;
			this.mozilla_save_all_passwords_button.Text = "All >>";
			this.mozilla_save_all_passwords_button.Click += new System.EventHandler(this.mozilla_save_all_passwords_button_Click);
			// 
			// mozilla_delete_all_passwords_button
			// 
			this.mozilla_delete_all_passwords_button.BackColor = System.Drawing.SystemColors.Control;
			this.mozilla_delete_all_passwords_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.mozilla_delete_all_passwords_button.Location = new System.Drawing.Point(215, 240);
			this.mozilla_delete_all_passwords_button.Name = "mozilla_delete_all_passwords_button";
			this.mozilla_delete_all_passwords_button.TabIndex = 43;
			this.mozilla_delete_all_passwords_button.Text = "<< All";
			this.mozilla_delete_all_passwords_button.Click += new System.EventHandler(this.mozilla_delete_all_passwords_button_Click);
			// 
			// MozillaLogins
			// 
			this.AcceptButton = this.ok_button;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(504, 389);
			this.ControlBox = false;
			this.Controls.Add(this.mozilla_delete_all_passwords_button);
			this.Controls.Add(this.mozilla_save_all_passwords_button);
			this.Controls.Add(this.ok_button);
			this.Controls.Add(this.mozilla_delete_password_button);
			this.Controls.Add(this.mozilla_save_password_button);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.mozilla_save_passwords_listbox);
			this.Controls.Add(this.mozilla_delete_passwords_listbox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "MozillaLogins";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Manage Mozilla Logins";
			this.Load += new System.EventHandler(this.MozillaLogins_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void cancel_button_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// The keep list must be filled before the file is read, because the delete list takes only
		/// those file entries that are not already kept.
		/// </summary>
		private void MozillaLogins_Load(object sender, System.EventArgs e)
		{
			string subkey;
			if(ColorScheme=="CleanMOCache")
			{
				mozilla_save_password_button.BackColor=Color.Gainsboro;
				mozilla_delete_password_button.BackColor=Color.Gainsboro;
				mozilla_save_all_passwords_button.BackColor=Color.Gainsboro;
				mozilla_delete_all_passwords_button.BackColor=Color.Gainsboro;
			}
			else
			{
				mozilla_save_password_button.BackColor=Color.WhiteSmoke;
				mozilla_delete_password_button.BackColor=Color.WhiteSmoke;
				mozilla_save_all_passwords_button.BackColor=Color.WhiteSmoke;
				mozilla_delete_all_passwords_button.BackColor=Color.WhiteSmoke;
			}
			subkey="Software\\PrisaFen\\CleanMOCache 1.0\\Mozilla\\"+Profile+"\\Saved Logins";
			RegistryKey saved_logins=Registry.CurrentUser.OpenSubKey(subkey);
			// If the profile's key does not exist, both lists stay empty and the sign-on file is
			// never read.
			if(saved_logins==null) return;
			string[] login_names=saved_logins.GetValueNames();
			saved_logins.Close();
			if(login_names.Length!=0)
			{
				foreach(string login_name in login_names)
				{
					mozilla_save_passwords_listbox.Items.Add(login_name);
				}
			}
			string[] login_info=GetLogins();
			if(login_info.Length!=0)
			{
				foreach(string info in login_info)
				{
					// GetLogins returns a fixed-size array whose unused slots stay null, so the
					// first null marks the end of the real entries.
					if(info==null) break;
					if(!mozilla_save_passwords_listbox.Items.Contains(info))
					{
						mozilla_delete_passwords_listbox.Items.Add(info);
					}
				}
			}
		}

		/// <summary>
		/// Returns a 30000-slot array. Entries fill it from index 0, and every slot after them is
		/// null. If the file cannot be opened, every slot is null.
		/// </summary>
		private string[] GetLogins()
		{
			StreamReader file_stream;
			string[] login_array=new string[30000];
			string tmpstr;
			string signonfile="";
			int lc=0;
			bool NewLogin=false;
			DirectoryInfo di=new DirectoryInfo(Path);
			// When several files match, the last one listed is used.
			foreach(FileInfo f in di.GetFiles("*.s"))
			{
				signonfile=f.Name;
			}
			try
			{
				file_stream=new StreamReader(Path+"\\"+signonfile);
			}
			catch
			{
				return login_array;
			}
			while((tmpstr=file_stream.ReadLine())!=null)
			{
				// An empty line makes tmpstr[0] throw. The catch skips that line, just as a '#'
				// comment line is skipped.
				try
				{
					if(tmpstr[0]=='#') continue;
				}
				catch
				{
					continue;
				}
				// A line starting with '.' arms NewLogin. Only the next non-empty, non-comment
				// line is recorded. For example, the lines ".", "siteA", "user" record "siteA" and
				// ignore "user".
				if(tmpstr[0]=='.')
				{
					NewLogin=true;
				}
				else if(NewLogin && tmpstr!=null)
				{
					login_array[lc++]=tmpstr;
					NewLogin=false;
				}
			}
			file_stream.Close();
			
			return login_array;
		}

		/// <summary>
		/// Moves the selected delete-list entries to the keep list and writes each one as a
		/// registry value named after the entry, with data 0.
		/// </summary>
		private void mozilla_save_password_button_Click(object sender, System.EventArgs e)
		{
			if(mozilla_delete_passwords_listbox.SelectedIndex<0) return;
			string subkey="Software\\PrisaFen\\CleanMOCache 1.0\\Mozilla\\"+Profile+"\\Saved Logins";
			RegistryKey saved_logins=Registry.CurrentUser.OpenSubKey(subkey,true);
			if(saved_logins==null) return;
			// The indices are copied before any row is removed, because removing rows changes
			// SelectedIndices while it is being read.
			int[] selected_indices=new int[mozilla_delete_passwords_listbox.SelectedIndices.Count];
			int index=0;
			foreach(int i in mozilla_delete_passwords_listbox.SelectedIndices)
			{
				selected_indices[index++]=i;
			}
			foreach(string selected_item in mozilla_delete_passwords_listbox.SelectedItems)
			{
				mozilla_save_passwords_listbox.Items.Add(selected_item);
				if(selected_item.Length>SaveLoginLength)
				{
					// The width is about 8 pixels per character, so a 30-character entry gives a
					// 240-pixel scroll extent.
					mozilla_save_passwords_listbox.HorizontalExtent=selected_item.Length*8;
					SaveLoginLength=selected_item.Length;
				}
				// A failed write is ignored, so the entry still moves in the list even if the
				// registry has no value for it.
				try
				{
					saved_logins.SetValue(selected_item,0);
				}
				catch
				{
					
				}

			}
			// SelectedIndices is ascending, so items are removed from the highest index down. If 1
			// and 3 were selected, removing 1 first would shift 3 to 2.
			// The list is scrolled to its first row before rows are removed: under Mono, a list box
			// throws once the row at its top is removed.
			mozilla_delete_passwords_listbox.TopIndex = 0;
			for(int i=index-1;i>=0;i--)
			{
				mozilla_delete_passwords_listbox.Items.RemoveAt(selected_indices[i]);
			}
			// Flush commits the key's changes before the key is closed.
			saved_logins.Flush();
			saved_logins.Close();

		}

		/// <summary>
		/// Moves the selected keep-list entries to the delete list and removes each one's registry
		/// value.
		/// </summary>
		private void mozilla_delete_password_button_Click(object sender, System.EventArgs e)
		{
			if(mozilla_save_passwords_listbox.SelectedIndex<0) return;
			string subkey="Software\\PrisaFen\\CleanMOCache 1.0\\Mozilla\\"+Profile+"\\Saved Logins";
			RegistryKey saved_logins=Registry.CurrentUser.OpenSubKey(subkey,true);
			if(saved_logins==null) return;
			int[] selected_indices=new int[mozilla_save_passwords_listbox.SelectedIndices.Count];
			int index=0;
			foreach(int i in mozilla_save_passwords_listbox.SelectedIndices)
			{
				selected_indices[index++]=i;
			}
			foreach(string selected_item in mozilla_save_passwords_listbox.SelectedItems)
			{
				mozilla_delete_passwords_listbox.Items.Add(selected_item);
				if(selected_item.Length>DeleteLoginLength)
				{
					mozilla_delete_passwords_listbox.HorizontalExtent=selected_item.Length*8;
					DeleteLoginLength=selected_item.Length;
				}
				try
				{
					// Passing true makes a missing value throw. The empty catch then lets the
					// entry move anyway.
					saved_logins.DeleteValue(selected_item,true);
				}
				catch
				{				
				}
			}
			mozilla_save_passwords_listbox.TopIndex = 0;
			for(int i=index-1;i>=0;i--)
			{
				mozilla_save_passwords_listbox.Items.RemoveAt(selected_indices[i]);
			}
			saved_logins.Flush();
			saved_logins.Close();
		} 

		/// <summary>
		/// Selects every row of the delete list, then follows the same path as the single Save
		/// button.
		/// </summary>
		private void mozilla_save_all_passwords_button_Click(object sender, System.EventArgs e)
		{
			int ItemCount=mozilla_delete_passwords_listbox.Items.Count;
			for(int i=0;i<ItemCount;i++)
			{
				mozilla_delete_passwords_listbox.SetSelected(i,true);
			}
			// With an empty list, nothing is selected, so the handler returns before opening the
			// key.
			if(mozilla_delete_passwords_listbox.SelectedIndex<0) return;
			string subkey="Software\\PrisaFen\\CleanMOCache 1.0\\Mozilla\\"+Profile+"\\Saved Logins";
			RegistryKey saved_logins=Registry.CurrentUser.OpenSubKey(subkey,true);
			if(saved_logins==null) return;
			int[] selected_indices=new int[mozilla_delete_passwords_listbox.SelectedIndices.Count];
			int index=0;
			foreach(int i in mozilla_delete_passwords_listbox.SelectedIndices)
			{
				selected_indices[index++]=i;
			}
			foreach(string selected_item in mozilla_delete_passwords_listbox.SelectedItems)
			{
				mozilla_save_passwords_listbox.Items.Add(selected_item);
				if(selected_item.Length>SaveLoginLength)
				{
					mozilla_save_passwords_listbox.HorizontalExtent=selected_item.Length*8;
					SaveLoginLength=selected_item.Length;
				}
				try
				{
					saved_logins.SetValue(selected_item,0);
				}
				catch
				{
					
				}

			}
			mozilla_delete_passwords_listbox.TopIndex = 0;
			for(int i=index-1;i>=0;i--)
			{
				mozilla_delete_passwords_listbox.Items.RemoveAt(selected_indices[i]);
			}
			saved_logins.Flush();
			saved_logins.Close();
		}

		/// <summary>
		/// Selects every row of the keep list, then follows the same path as the single Delete
		/// button.
		/// </summary>
		private void mozilla_delete_all_passwords_button_Click(object sender, System.EventArgs e)
		{
			int ItemCount=mozilla_save_passwords_listbox.Items.Count;
			for(int i=0;i<ItemCount;i++)
			{
				mozilla_save_passwords_listbox.SetSelected(i,true);
			}
			if(mozilla_save_passwords_listbox.SelectedIndex<0) return;
			string subkey="Software\\PrisaFen\\CleanMOCache 1.0\\Mozilla\\"+Profile+"\\Saved Logins";
			RegistryKey saved_logins=Registry.CurrentUser.OpenSubKey(subkey,true);
			if(saved_logins==null) return;
			int[] selected_indices=new int[mozilla_save_passwords_listbox.SelectedIndices.Count];
			int index=0;
			foreach(int i in mozilla_save_passwords_listbox.SelectedIndices)
			{
				selected_indices[index++]=i;
			}
			foreach(string selected_item in mozilla_save_passwords_listbox.SelectedItems)
			{
				mozilla_delete_passwords_listbox.Items.Add(selected_item);
				if(selected_item.Length>DeleteLoginLength)
				{
					mozilla_delete_passwords_listbox.HorizontalExtent=selected_item.Length*8;
					DeleteLoginLength=selected_item.Length;
				}
				try
				{
					saved_logins.DeleteValue(selected_item,true);
				}
				catch
				{				
				}
			}
			mozilla_save_passwords_listbox.TopIndex = 0;
			for(int i=index-1;i>=0;i--)
			{
				mozilla_save_passwords_listbox.Items.RemoveAt(selected_indices[i]);
			}
			saved_logins.Flush();
			saved_logins.Close();
		}

		private void ok_button_Click(object sender, System.EventArgs e)
		{
			Close();
		}
	}
}
