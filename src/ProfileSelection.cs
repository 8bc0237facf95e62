using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace CleanMOCache
{
	/// <summary>
	/// Lets the user pick a profile folder, given as FullPath: SelectDirectory without the choice
	/// of subfolders.
	/// </summary>
	public class ProfileSelection : SelectDirectory
	{
		public static string ColorScheme = "";

		public ProfileSelection()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.description_label.Text = "Select Profile Directory";
			this.recursive_checkbox.Visible = false;
			this.Name = "ProfileSelection";
			this.Text = "Change Profile";
			this.Load += new System.EventHandler(this.ProfileSelection_Load);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Only the CleanMOCache scheme gets Gainsboro buttons, as in ShowProfile.
		/// </summary>
		private void ProfileSelection_Load(object sender, System.EventArgs e)
		{
			if (ColorScheme == "CleanMOCache")
			{
				ok_button.BackColor = Color.Gainsboro;
				cancel_button.BackColor = Color.Gainsboro;
			}
			else
			{
				ok_button.BackColor = Color.WhiteSmoke;
				cancel_button.BackColor = Color.WhiteSmoke;
			}
		}
	}
}
