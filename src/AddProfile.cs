/*
 * Registers browser profiles in the current user's registry for this application. The caller sets
 * BrowserName, and AppDataPathName or KMeleonPathName, before the form loads. The Load handler
 * then shows that browser's version buttons, and each button fills in the name "Default" and a
 * standard profile folder. Save checks the browser's profiles list key for an existing value of
 * that name, writes name-to-path values there, and calls CreateProfile to build a per-profile key
 * with Options, Saved Cookies and Saved Logins subkeys. The name "Default" expands into one
 * profile for each folder found under the path.
 */
namespace CleanMOCache {
  using System;
  using System.Drawing;
  using System.ComponentModel;
  using System.Windows.Forms;
  using System.IO;
  using Microsoft.Win32;
  using IWshRuntimeLibrary;

  public class AddProfile : System.Windows.Forms.Form {
    private System.Windows.Forms.Label status_label;
    private System.Windows.Forms.Button accept_button;
    private System.Windows.Forms.Button cancel_button;
    private System.Windows.Forms.Button change_profile_button;
    private System.Windows.Forms.Label description_label;
    private System.Windows.Forms.TextBox profile_path_textbox;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.TextBox profile_name_textbox;
    private System.Windows.Forms.RadioButton version_1_radiobutton;
    private System.Windows.Forms.RadioButton version_9_radiobutton;
    private System.Windows.Forms.RadioButton version_8plus_radiobutton;
    private System.Windows.Forms.RadioButton version_8_radiobutton;
    private System.Windows.Forms.Label default_label;
    private System.Windows.Forms.RadioButton mozilla_17_radiobutton;
    private System.Windows.Forms.RadioButton kmeleon_8_radiobutton;
    private System.Windows.Forms.RadioButton netscape_71_radiobutton;
    private System.ComponentModel.Container components = null;
    public static string ColorScheme = "";
    /// <summary>
    /// Expected to be "Mozilla", "Firefox" or "K-Meleon". It picks the visible controls and the
    /// profiles list key, and it is concatenated into the per-profile key path in CreateProfile.
    /// Any other value leaves the list key null, so Save returns without writing.
    /// </summary>
    public string BrowserName = "";
    public string Version = "";
    /// <summary>
    /// Static, so it is shared by every instance of the form. It is set when a folder is picked
    /// with Browse and cleared after a successful save.
    /// </summary>
    private static bool ProfileChanged = false;
    private bool OnLoaded = true;
    /// <summary>
    /// Base folder that the Firefox, Mozilla and Netscape handlers join to a fixed relative path
    /// with a backslash. KMeleonPathName plays the same role for K-Meleon.
    /// </summary>
    public string AppDataPathName = "";
    public string KMeleonPathName = "";

    public AddProfile() {
	    InitializeComponent();
    }

    protected override void Dispose(bool disposing) {
      if (disposing)
        if (components != null)
          components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
	    this.status_label = new System.Windows.Forms.Label();
	    this.accept_button = new System.Windows.Forms.Button();
	    this.cancel_button = new System.Windows.Forms.Button();
	    this.change_profile_button = new System.Windows.Forms.Button();
	    this.profile_path_textbox = new System.Windows.Forms.TextBox();
	    this.description_label = new System.Windows.Forms.Label();
	    this.label1 = new System.Windows.Forms.Label();
	    this.label2 = new System.Windows.Forms.Label();
	    this.profile_name_textbox = new System.Windows.Forms.TextBox();
	    this.version_1_radiobutton = new System.Windows.Forms.RadioButton();
	    this.version_9_radiobutton = new System.Windows.Forms.RadioButton();
	    this.version_8plus_radiobutton = new System.Windows.Forms.RadioButton();
	    this.version_8_radiobutton = new System.Windows.Forms.RadioButton();
	    this.default_label = new System.Windows.Forms.Label();
	    this.mozilla_17_radiobutton = new System.Windows.Forms.RadioButton();
	    this.kmeleon_8_radiobutton = new System.Windows.Forms.RadioButton();
	    this.netscape_71_radiobutton = new System.Windows.Forms.RadioButton();
	    this.SuspendLayout();
	    this.status_label.BackColor = System.Drawing.Color.Green;
	    this.status_label.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
	    this.status_label.ForeColor = System.Drawing.Color.White;
	    this.status_label.Location = new System.Drawing.Point(351, 18);
	    this.status_label.Name = "status_label";
	    this.status_label.Size = new System.Drawing.Size(144, 16);
	    this.status_label.TabIndex = 12;
	    this.status_label.Text = "Saved";
	    this.status_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
	    this.status_label.Visible = false;
	    this.accept_button.BackColor = System.Drawing.Color.Gainsboro;
	    this.accept_button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
	    this.accept_button.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
	    this.accept_button.Location = new System.Drawing.Point(264, 176);
	    this.accept_button.Name = "accept_button";
	    this.accept_button.Size = new System.Drawing.Size(112, 23);
	    this.accept_button.TabIndex = 3;
	    this.accept_button.Text = "Save";
	    this.accept_button.Click += new System.EventHandler(this.accept_button_Click);
	    this.cancel_button.BackColor = System.Drawing.Color.Gainsboro;
	    this.cancel_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
	    this.cancel_button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
	    this.cancel_button.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
	    this.cancel_button.Location = new System.Drawing.Point(384, 176);
	    this.cancel_button.Name = "cancel_button";
	    this.cancel_button.Size = new System.Drawing.Size(112, 23);
	    this.cancel_button.TabIndex = 4;
	    this.cancel_button.Text = "Close";
	    this.cancel_button.Click += new System.EventHandler(this.cancel_button_Click);
	    this.change_profile_button.BackColor = System.Drawing.Color.Gainsboro;
	    this.change_profile_button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
	    this.change_profile_button.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
	    this.change_profile_button.Location = new System.Drawing.Point(144, 176);
	    this.change_profile_button.Name = "change_profile_button";
	    this.change_profile_button.Size = new System.Drawing.Size(112, 23);
	    this.change_profile_button.TabIndex = 2;
	    this.change_profile_button.Text = "Browse";
	    this.change_profile_button.Click += new System.EventHandler(this.change_profile_button_Click);
	    this.profile_path_textbox.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
	    this.profile_path_textbox.Location = new System.Drawing.Point(24, 136);
	    this.profile_path_textbox.Name = "profile_path_textbox";
	    this.profile_path_textbox.Size = new System.Drawing.Size(472, 21);
	    this.profile_path_textbox.TabIndex = 1;
	    this.profile_path_textbox.Text = "";
	    this.description_label.BackColor = System.Drawing.Color.DarkSlateBlue;
	    this.description_label.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
	    this.description_label.ForeColor = System.Drawing.Color.White;
	    this.description_label.Location = new System.Drawing.Point(23, 18);
	    this.description_label.Name = "description_label";
	    this.description_label.Size = new System.Drawing.Size(313, 16);
	    this.description_label.TabIndex = 7;
	    this.description_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
	    this.label1.BackColor = System.Drawing.Color.DarkSlateBlue;
	    this.label1.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
	    this.label1.ForeColor = System.Drawing.Color.White;
	    this.label1.Location = new System.Drawing.Point(24, 112);
	    this.label1.Name = "label1";
	    this.label1.Size = new System.Drawing.Size(104, 16);
	    this.label1.TabIndex = 13;
	    this.label1.Text = "Profile Path";
	    this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
	    this.label2.BackColor = System.Drawing.Color.DarkSlateBlue;
	    this.label2.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
	    this.label2.ForeColor = System.Drawing.Color.White;
	    this.label2.Location = new System.Drawing.Point(24, 48);
	    this.label2.Name = "label2";
	    this.label2.Size = new System.Drawing.Size(104, 16);
	    this.label2.TabIndex = 14;
	    this.label2.Text = "Profile Name";
	    this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
	    this.profile_name_textbox.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
	    this.profile_name_textbox.Location = new System.Drawing.Point(24, 72);
	    this.profile_name_textbox.Name = "profile_name_textbox";
	    this.profile_name_textbox.Size = new System.Drawing.Size(168, 21);
	    this.profile_name_textbox.TabIndex = 0;
	    this.profile_name_textbox.Text = "";
	    this.profile_name_textbox.TextChanged += new System.EventHandler(this.ProfileTextChange);
	    this.version_1_radiobutton.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
	    this.version_1_radiobutton.Location = new System.Drawing.Point(360, 88);
	    this.version_1_radiobutton.Name = "version_1_radiobutton";
	    this.version_1_radiobutton.Size = new System.Drawing.Size(104, 16);
	    this.version_1_radiobutton.TabIndex = 22;
	    this.version_1_radiobutton.Text = "Version 1.x";
	    this.version_1_radiobutton.Visible = false;
	    this.version_1_radiobutton.CheckedChanged += new System.EventHandler(this.version_1_radiobutton_CheckedChanged);
	    this.version_9_radiobutton.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
	    this.version_9_radiobutton.Location = new System.Drawing.Point(360, 72);
	    this.version_9_radiobutton.Name = "version_9_radiobutton";
	    this.version_9_radiobutton.Size = new System.Drawing.Size(104, 16);
	    this.version_9_radiobutton.TabIndex = 21;
	    this.version_9_radiobutton.Text = "Version .9.x";
	    this.version_9_radiobutton.Visible = false;
	    this.version_9_radiobutton.CheckedChanged += new System.EventHandler(this.version_9_radiobutton_CheckedChanged);
	    this.version_8plus_radiobutton.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
	    this.version_8plus_radiobutton.Location = new System.Drawing.Point(256, 88);
	    this.version_8plus_radiobutton.Name = "version_8plus_radiobutton";
	    this.version_8plus_radiobutton.Size = new System.Drawing.Size(104, 16);
	    this.version_8plus_radiobutton.TabIndex = 20;
	    this.version_8plus_radiobutton.Text = "Version .8+";
	    this.version_8plus_radiobutton.Visible = false;
	    this.version_8plus_radiobutton.CheckedChanged += new System.EventHandler(this.version_8plus_radiobutton_CheckedChanged);
	    this.version_8_radiobutton.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
	    this.version_8_radiobutton.Location = new System.Drawing.Point(256, 72);
	    this.version_8_radiobutton.Name = "version_8_radiobutton";
	    this.version_8_radiobutton.Size = new System.Drawing.Size(104, 16);
	    this.version_8_radiobutton.TabIndex = 19;
	    this.version_8_radiobutton.Text = "Version .8";
	    this.version_8_radiobutton.Visible = false;
	    this.version_8_radiobutton.CheckedChanged += new System.EventHandler(this.version_8_radiobutton_CheckedChanged);
	    this.default_label.BackColor = System.Drawing.Color.DarkBlue;
	    this.default_label.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
	    this.default_label.ForeColor = System.Drawing.Color.White;
	    this.default_label.Location = new System.Drawing.Point(256, 48);
	    this.default_label.Name = "default_label";
	    this.default_label.Size = new System.Drawing.Size(192, 16);
	    this.default_label.TabIndex = 39;
	    this.default_label.Text = "Select Default Profile";
	    this.default_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
	    this.default_label.Visible = false;
	    this.mozilla_17_radiobutton.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
	    this.mozilla_17_radiobutton.Location = new System.Drawing.Point(256, 72);
	    this.mozilla_17_radiobutton.Name = "mozilla_17_radiobutton";
	    this.mozilla_17_radiobutton.Size = new System.Drawing.Size(160, 16);
	    this.mozilla_17_radiobutton.TabIndex = 40;
	    this.mozilla_17_radiobutton.Text = "Mozilla Version 1.7.x";
	    this.mozilla_17_radiobutton.Visible = false;
	    this.mozilla_17_radiobutton.CheckedChanged += new System.EventHandler(this.mozilla_17_radiobutton_CheckedChanged);
	    this.kmeleon_8_radiobutton.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
	    this.kmeleon_8_radiobutton.Location = new System.Drawing.Point(296, 72);
	    this.kmeleon_8_radiobutton.Name = "kmeleon_8_radiobutton";
	    this.kmeleon_8_radiobutton.Size = new System.Drawing.Size(104, 16);
	    this.kmeleon_8_radiobutton.TabIndex = 41;
	    this.kmeleon_8_radiobutton.Text = "Version .8.x";
	    this.kmeleon_8_radiobutton.Visible = false;
	    this.kmeleon_8_radiobutton.CheckedChanged += new System.EventHandler(this.kmeleon_8_radiobutton_CheckedChanged);
	    this.netscape_71_radiobutton.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
	    this.netscape_71_radiobutton.Location = new System.Drawing.Point(256, 88);
	    this.netscape_71_radiobutton.Name = "netscape_71_radiobutton";
	    this.netscape_71_radiobutton.Size = new System.Drawing.Size(136, 16);
	    this.netscape_71_radiobutton.TabIndex = 44;
	    this.netscape_71_radiobutton.Text = "Netscape 7.1 / 7.2";
	    this.netscape_71_radiobutton.Visible = false;
	    this.netscape_71_radiobutton.CheckedChanged += new System.EventHandler(this.netscape_71_radiobutton_CheckedChanged);
	    this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
	    this.ClientSize = new System.Drawing.Size(518, 205);
	    this.ControlBox = false;
	    this.Controls.Add(this.netscape_71_radiobutton);
	    this.Controls.Add(this.kmeleon_8_radiobutton);
	    this.Controls.Add(this.mozilla_17_radiobutton);
	    this.Controls.Add(this.default_label);
	    this.Controls.Add(this.version_1_radiobutton);
	    this.Controls.Add(this.version_9_radiobutton);
	    this.Controls.Add(this.version_8plus_radiobutton);
	    this.Controls.Add(this.version_8_radiobutton);
	    this.Controls.Add(this.profile_name_textbox);
	    this.Controls.Add(this.profile_path_textbox);
	    this.Controls.Add(this.label2);
	    this.Controls.Add(this.label1);
	    this.Controls.Add(this.status_label);
	    this.Controls.Add(this.accept_button);
	    this.Controls.Add(this.cancel_button);
	    this.Controls.Add(this.change_profile_button);
	    this.Controls.Add(this.description_label);
	    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
	    this.Name = "AddProfile";
	    this.ShowInTaskbar = false;
	    this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
	    this.Load += new System.EventHandler(this.AddProfile_Load);
	    this.ResumeLayout(false);
	}

    /// <summary>
    /// Reads BrowserName when the form loads, so the public fields must be assigned before the form
    /// is shown. Mozilla and Firefox also show the default label, while K-Meleon shows only its one
    /// version button.
    /// </summary>
    private void AddProfile_Load(object sender, System.EventArgs e) {
      if (BrowserName == "Mozilla") {
        default_label.Visible = true;
        description_label.Text = "Enter new profile name/directory for Mozilla";
        mozilla_17_radiobutton.Visible = true;
        netscape_71_radiobutton.Visible = true;
      } else if (BrowserName == "Firefox") {
        description_label.Text = "Enter new profile name/directory for Firefox";
        default_label.Visible = true;
        version_8_radiobutton.Visible = true;
        version_8plus_radiobutton.Visible = true;
        version_9_radiobutton.Visible = true;
        version_1_radiobutton.Visible = true;
      } else if (BrowserName == "K-Meleon") {
        description_label.Text = "Enter new profile name/directory for K-Meleon";
        kmeleon_8_radiobutton.Visible = true;
      }
      OnLoaded = false;
    }

    private void cancel_button_Click(object sender, System.EventArgs e) {
      Close();
    }

    private void change_profile_button_Click(object sender, System.EventArgs e) {
      FolderBrowserDialog dlg = new FolderBrowserDialog();
      // The Saved label is hidden here and in ProfileTextChange, so it stays tied to the values
      // that were last written.
      status_label.Visible = false;
      if (dlg.ShowDialog() == DialogResult.OK) {
        profile_path_textbox.Text = dlg.SelectedPath;
        ProfileChanged = true;
      }
    }

    /// <summary>
    /// Looks for a value, not a subkey, whose name matches exactly and case-sensitively in the
    /// browser's profiles list key. For K-Meleon or an unknown browser no key is opened, so the
    /// result is false. A failure while reading the names also gives false, after the key is
    /// closed.
    /// </summary>
    private bool ProfileExists(string ProfileName) {
      RegistryKey rkeyBrowserProfiles = null;

      if (BrowserName == "Firefox")
        rkeyBrowserProfiles = Registry.CurrentUser.OpenSubKey("Software\\PrisaFen\\CleanMOCache 1.0\\Firefox Profiles", true);
      else if (BrowserName == "Mozilla")
        rkeyBrowserProfiles = Registry.CurrentUser.OpenSubKey("Software\\PrisaFen\\CleanMOCache 1.0\\Mozilla Profiles", true);
      if (rkeyBrowserProfiles == null)
        return false;
      string[] subkeyNames;
      try {
        subkeyNames = rkeyBrowserProfiles.GetValueNames();
      } catch {
        rkeyBrowserProfiles.Close();
        return false;
      }
      rkeyBrowserProfiles.Close();

      foreach (string subkeyName in subkeyNames)
        if (subkeyName == ProfileName)
          return true;
      return false;
    }

    private void accept_button_Click(object sender, System.EventArgs e) {
      string[] results;
      // A name that is already listed stops the save with a message before any key is opened for
      // writing.
      if (ProfileExists(profile_name_textbox.Text)) {
        MessageBox.Show(profile_name_textbox.Text + " already exists");
        return;
      }
      RegistryKey rkeyBrowserProfiles = null;
      if (BrowserName == "Firefox")
        rkeyBrowserProfiles = Registry.CurrentUser.OpenSubKey("Software\\PrisaFen\\CleanMOCache 1.0\\Firefox Profiles", true);
      else if (BrowserName == "Mozilla")
        rkeyBrowserProfiles = Registry.CurrentUser.OpenSubKey("Software\\PrisaFen\\CleanMOCache 1.0\\Mozilla Profiles", true);
      else if (BrowserName == "K-Meleon")
        rkeyBrowserProfiles = Registry.CurrentUser.OpenSubKey("Software\\PrisaFen\\CleanMOCache 1.0\\K-Meleon Profiles", true);
      if (rkeyBrowserProfiles == null)
        return;
      try {
        // With the name Default, Mozilla and K-Meleon folders are searched two levels deep. For
        // example, X\Profiles\default\abc.slt splits into parts ending in "default" and "abc.slt".
        // The second-to-last part, "default", becomes the profile name, and the full deeper path
        // becomes its value.
        if (profile_name_textbox.Text == "Default" && (BrowserName == "K-Meleon" || BrowserName == "Mozilla")) {
          DirectoryInfo dirInfo = new DirectoryInfo(profile_path_textbox.Text);
          DirectoryInfo[] subDirs = dirInfo.GetDirectories();
          foreach (DirectoryInfo subDir in subDirs) {
            DirectoryInfo[] subDirs2 = subDir.GetDirectories();
            foreach (DirectoryInfo subDir2 in subDirs2) {
              results = subDir2.FullName.Split('\\', '/');
              rkeyBrowserProfiles.SetValue(results[results.Length - 2], subDir2.FullName);
              CreateProfile(results[results.Length - 2], subDir2.FullName);
            }
          }
        } else if (profile_name_textbox.Text == "Default" && BrowserName != "K-Meleon") {
          DirectoryInfo dirInfo = new DirectoryInfo(profile_path_textbox.Text);
          DirectoryInfo[] subDirs = dirInfo.GetDirectories();
          foreach (DirectoryInfo subDir in subDirs) {
            rkeyBrowserProfiles.SetValue(subDir.Name, subDir.FullName);
            CreateProfile(subDir.Name, subDir.FullName);
          }
        } else {
          // Any other name stores the typed name and path exactly as entered.
          rkeyBrowserProfiles.SetValue(profile_name_textbox.Text, profile_path_textbox.Text);
          CreateProfile(profile_name_textbox.Text, profile_path_textbox.Text);
        }
      } catch (Exception ex) {
        // An exception from the folder scan or a registry write closes the key and shows its
        // message. Values written before the failure stay in the registry.
        rkeyBrowserProfiles.Close();
        MessageBox.Show(ex.Message);
        return;
      }
      rkeyBrowserProfiles.Flush();
      rkeyBrowserProfiles.Close();
      // After a successful write, the Saved label is shown. The name box is made editable again,
      // since a version button may have set it to read-only.
      ProfileChanged = false;
      status_label.Visible = true;
      profile_name_textbox.ReadOnly = false;
    }

    /// <summary>
    /// Builds the per-profile key under the browser-named key only when that profile key is
    /// missing, so an existing profile keeps its Options values. The browser-named parent key must
    /// already exist for OpenSubKey to return a key here. The Path value under Options repeats the
    /// folder stored in the profiles list.
    /// </summary>
    private void CreateProfile(string ProfileName, string PathName) {
      string subkey = "Software\\PrisaFen\\CleanMOCache 1.0\\" + BrowserName + "\\" + ProfileName;
      RegistryKey rkeyProfile = Registry.CurrentUser.OpenSubKey(subkey, true);
      if (rkeyProfile == null) {
        subkey = "Software\\PrisaFen\\CleanMOCache 1.0\\" + BrowserName;
        rkeyProfile = Registry.CurrentUser.OpenSubKey(subkey, true);
        // CreateSubKey returns an open key, which is closed at once. The new key is reopened by
        // its full path below so its children can be added.
        rkeyProfile.CreateSubKey(ProfileName).Close();
        subkey += "\\" + ProfileName;
        RegistryKey rkeyProfile2 = Registry.CurrentUser.OpenSubKey(subkey, true);
        rkeyProfile2.CreateSubKey("Options").Close();
        rkeyProfile2.CreateSubKey("Saved Cookies").Close();
        rkeyProfile2.CreateSubKey("Saved Logins").Close();
        rkeyProfile2.Close();
        subkey += "\\Options";
        RegistryKey rkeyProfile3 = Registry.CurrentUser.OpenSubKey(subkey, true);
        rkeyProfile3.SetValue("Path", PathName);
        rkeyProfile3.Flush();
        rkeyProfile3.Close();
      }
      rkeyProfile.Close();
    }

    /// <summary>
    /// The .8 button points at the older Phoenix folder, while .8+ and .9 use the Mozilla\Firefox
    /// folder. All three set the name to Default, which Save expands into one profile per
    /// subfolder.
    /// </summary>
    private void version_8_radiobutton_CheckedChanged(object sender, System.EventArgs e) {
      if (version_8_radiobutton.Checked) {
        profile_name_textbox.Text = "Default";
        profile_path_textbox.Text = AppDataPathName + "\\Phoenix\\Profiles";
      }
    }

    private void version_8plus_radiobutton_CheckedChanged(object sender, System.EventArgs e) {
      if (version_8plus_radiobutton.Checked) {
        profile_name_textbox.Text = "Default";
        profile_path_textbox.Text = AppDataPathName + "\\Mozilla\\Firefox\\Profiles";
      }
    }

    private void version_9_radiobutton_CheckedChanged(object sender, System.EventArgs e) {
      if (version_9_radiobutton.Checked) {
        profile_name_textbox.Text = "Default";
        profile_path_textbox.Text = AppDataPathName + "\\Mozilla\\Firefox\\Profiles";
      }
    }

    /// <summary>
    /// Unlike the .8, .8+ and .9 handlers, this one runs its body on both checking and unchecking.
    /// It also makes the name box read-only, so Save keeps the Default expansion.
    /// </summary>
    private void version_1_radiobutton_CheckedChanged(object sender, System.EventArgs e) {
        profile_name_textbox.Text = "Default";
        profile_name_textbox.ReadOnly = true;
        profile_path_textbox.Text = AppDataPathName + "\\Mozilla\\Firefox\\Profiles";
    }

    /// <summary>
    /// Mozilla 1.7 and Netscape 7.1/7.2 share the same Mozilla\Profiles folder, which Save scans
    /// two levels deep under the Default name.
    /// </summary>
    private void mozilla_17_radiobutton_CheckedChanged(object sender, System.EventArgs e) {
      profile_name_textbox.Text = "Default";
      profile_name_textbox.ReadOnly = true;
      profile_path_textbox.Text = AppDataPathName + "\\Mozilla\\Profiles";
    }

    /// <summary>
    /// K-Meleon's folder comes from KMeleonPathName rather than from the application data path.
    /// </summary>
    private void kmeleon_8_radiobutton_CheckedChanged(object sender, System.EventArgs e) {
      profile_name_textbox.Text = "Default";
      profile_name_textbox.ReadOnly = true;
      profile_path_textbox.Text = KMeleonPathName + "\\Profiles";
    }

    private void ProfileTextChange(object sender, System.EventArgs e) {
      status_label.Visible = false;
    }

    private void netscape_71_radiobutton_CheckedChanged(object sender, System.EventArgs e) {
      profile_name_textbox.Text = "Default";
      profile_name_textbox.ReadOnly = true;
      profile_path_textbox.Text = AppDataPathName + "\\Mozilla\\Profiles";
    }
  }
}
