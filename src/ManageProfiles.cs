/*
 * Shows the profiles recorded for one browser in the current user's registry and lets the user add
 * or remove them. On load, ReadKMeleonInstallPath runs first, then ReadProfiles fills the list
 * view from the value names under the '<BrowserName> Profiles' key. Each value there is one
 * profile, with its path as the data. Add opens an AddProfile dialog and reloads the list once
 * that dialog closes; Delete removes each checked row together with its registry value and its
 * per-profile subkey tree. BrowserName must be set before the form loads, since every key path is
 * built from it.
 */
namespace CleanMOCache
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	public class ManageProfiles : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button add_button;
		private System.Windows.Forms.Button delete_button;
		private System.Windows.Forms.Button ok_button;
		private System.Windows.Forms.ColumnHeader profile_name_columnheader;
		private System.Windows.Forms.ColumnHeader path_columnheader;
		private System.Windows.Forms.ListView profiles_listview;
		private System.Windows.Forms.ColumnHeader check_columnheader;
		/// <summary>
		/// Backing array for the rows built by ReadProfiles, filled from index 0 on each reload; it
		/// has room for 200 profiles.
		/// </summary>
		private ListViewItem[] ProfileItems = new ListViewItem[200];
		private System.Windows.Forms.Label label1;
		private System.ComponentModel.Container components = null;
		public string BrowserName;
		public string AppDataPathName;
		/// <summary>
		/// Shared by all instances; add_button_Click maps it to the AddProfile dialog's background
		/// colour, and any other value leaves that dialog's default colour.
		/// </summary>
		public static string ColorScheme;
		public string Version;
		private string KMeleonInstallPath;

		public ManageProfiles()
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
			this.profiles_listview = new System.Windows.Forms.ListView();
			this.check_columnheader = new System.Windows.Forms.ColumnHeader();
			this.profile_name_columnheader = new System.Windows.Forms.ColumnHeader();
			this.path_columnheader = new System.Windows.Forms.ColumnHeader();
			this.add_button = new System.Windows.Forms.Button();
			this.delete_button = new System.Windows.Forms.Button();
			this.ok_button = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// profiles_listview
			// 
			this.profiles_listview.CheckBoxes = true;
			this.profiles_listview.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																								 this.check_columnheader,
																								 this.profile_name_columnheader,
																								 this.path_columnheader});
			this.profiles_listview.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.profiles_listview.FullRowSelect = true;
			this.profiles_listview.Location = new System.Drawing.Point(16, 16);
			this.profiles_listview.Name = "profiles_listview";
			this.profiles_listview.Size = new System.Drawing.Size(448, 240);
			this.profiles_listview.TabIndex = 0;
			this.profiles_listview.View = System.Windows.Forms.View.Details;
            // 
            // check_columnheader
            // 
            this.check_columnheader.Text = "";
            this.check_columnheader.Width = 20;
			// 
			// profile_name_columnheader
			// 
			this.profile_name_columnheader.Text = "Profile Name";
			this.profile_name_columnheader.Width = 120;
			// 
			// path_columnheader
			// 
			this.path_columnheader.Text = "Path";
			this.path_columnheader.Width = 300;
			// 
			// add_button
			// 
			this.add_button.BackColor = System.Drawing.Color.Gainsboro;
			this.add_button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.add_button.Font = new System.Drawing.Font("Verdana", 8.25F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point);
			this.add_button.Location = new System.Drawing.Point(480, 32);
			this.add_button.Name = "add_button";
			this.add_button.TabIndex = 1;
			this.add_button.Text = "Add";
			this.add_button.Click += new System.EventHandler(this.add_button_Click);
			// 
			// delete_button
			// 
			this.delete_button.BackColor = System.Drawing.Color.Gainsboro;
			this.delete_button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.delete_button.Font = new System.Drawing.Font("Verdana", 8.25F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point);
			this.delete_button.Location = new System.Drawing.Point(480, 72);
			this.delete_button.Name = "delete_button";
			this.delete_button.TabIndex = 2;
			this.delete_button.Text = "Delete";
			this.delete_button.Click += new System.EventHandler(this.delete_button_Click);
			// 
			// ok_button
			// 
			this.ok_button.BackColor = System.Drawing.Color.Gainsboro;
			this.ok_button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.ok_button.Font = new System.Drawing.Font("Verdana", 8.25F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point);
			this.ok_button.Location = new System.Drawing.Point(480, 232);
			this.ok_button.Name = "ok_button";
			this.ok_button.TabIndex = 3;
			this.ok_button.Text = "OK";
			this.ok_button.Click += new System.EventHandler(this.ok_button_Click);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.label1.Location = new System.Drawing.Point(24, 264);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(432, 16);
			this.label1.TabIndex = 4;
			this.label1.Text = "Select Profiles by clicking on the checkbox on the left of the Profile Name";
			// 
			// ManageProfiles
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(570, 287);
			this.ControlBox = false;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.ok_button);
			this.Controls.Add(this.delete_button);
			this.Controls.Add(this.add_button);
			this.Controls.Add(this.profiles_listview);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "ManageProfiles";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Manage Profiles";
			this.Load += new System.EventHandler(this.ManageProfiles_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void ok_button_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void add_button_Click(object sender, System.EventArgs e)
		{
			AddProfile addprofile_dialog = new AddProfile();
			if (ColorScheme == "CleanMOCache")
				addprofile_dialog.BackColor = System.Drawing.Color.GhostWhite;
			else if (ColorScheme == "Blue")
				addprofile_dialog.BackColor = System.Drawing.Color.LightSkyBlue;
			else if (ColorScheme == "Green")
				addprofile_dialog.BackColor = System.Drawing.Color.LightGreen;
			else if (ColorScheme == "Gray")
				addprofile_dialog.BackColor = System.Drawing.Color.LightGray;
			addprofile_dialog.BrowserName = BrowserName;
			addprofile_dialog.AppDataPathName = AppDataPathName;
			addprofile_dialog.KMeleonPathName = KMeleonInstallPath;
			addprofile_dialog.ShowDialog();
			// Rebuilds the list from the registry rather than appending, so a profile added by the
			// dialog shows up and no row is listed twice.
			ReadProfiles();

		}

		private void delete_button_Click(object sender, System.EventArgs e)
		{
			string key2 = "Software\\PrisaFen\\CleanMOCache 1.0\\" + BrowserName + " Profiles";
			string key3 = "Software\\PrisaFen\\CleanMOCache 1.0\\" + BrowserName + "\\";
			Microsoft.Win32.RegistryKey info2 = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(key2, true);
			if (info2 == null)
				return;
			// Both keys must open for writing; if the second fails, the first is closed and
			// nothing is deleted.
			Microsoft.Win32.RegistryKey info3 = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(key3, true);
			if (info3 == null)
			{
				info2.Close();
				return;
			}

			ListView.CheckedListViewItemCollection ProfileArray;
			ProfileArray = profiles_listview.CheckedItems;
			foreach (ListViewItem LVI in ProfileArray)
			{
				// SubItems[1] is the Profile Name column, because ReadProfiles leaves the item's
				// own text, shown in the checkbox column, empty.
				string ProfileName = LVI.SubItems[1].Text;
				// search browser profiles list
				for (int i = 0; i < profiles_listview.Items.Count; i++)
				{
					ListViewItem ExistingLVI = profiles_listview.Items[i];
					string ExistingLVIProfile = ExistingLVI.SubItems[1].Text;
					if (ExistingLVIProfile == ProfileName)
					{
						// The row is removed even if the registry deletes below fail, since their
						// exceptions are swallowed.
						profiles_listview.Items.RemoveAt(i);
						try
						{

							info2.DeleteValue(ProfileName);
							info3.DeleteSubKeyTree(ProfileName);
						}
						catch
						{
						}
						// RemoveAt shifts later rows down, so the scan starts over; after the
						// loop's increment it resumes at index 1.
						i = 0;
					}
				}
			}
			info2.Close();
			info3.Close();
		}

		private void ManageProfiles_Load(object sender, System.EventArgs e)
		{
			ReadKMeleonInstallPath();
			ReadProfiles();
		}	

		private void ReadProfiles()
		{
			profiles_listview.Items.Clear();
			int j = 0;

			string[] value_names;
			string pathname = "";


			string key = "Software\\PrisaFen\\CleanMOCache 1.0" + "\\" + BrowserName + " Profiles";
			Microsoft.Win32.RegistryKey info = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(key);
			if(info == null)
				return;


			try
			{
				value_names = info.GetValueNames();
			}
			catch
			{
				return;
			}

			foreach (string name in value_names)
			{
				try
				{
					// A failed read or non-string data leaves pathname holding the previous
					// profile's path, or empty for the first profile.
					pathname = (string) info.GetValue(name);
				}
				catch {}


				ProfileItems[j] = new ListViewItem();
				ProfileItems[j].UseItemStyleForSubItems = false;

				// insert the profile name and path
				ProfileItems[j].SubItems.Add(name);
				ProfileItems[j].SubItems.Add(pathname);
				profiles_listview.Items.AddRange(new ListViewItem[] {ProfileItems[j]});
				j++;
			}
			info.Close();

		}

		private void ReadKMeleonInstallPath()
		{
			string key = "Software\\K-Meleon\\K-Meleon\\General";
			Microsoft.Win32.RegistryKey info = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(key);
			if (info == null)
				return;

			try
			{
				// Stays null when the key or the InstallDir value is missing, and AddProfile then
				// receives null.
				KMeleonInstallPath = (string) info.GetValue("InstallDir");
			}
			catch {}
		}
	}
}
