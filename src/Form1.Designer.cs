using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using Microsoft.Win32;
using IWshRuntimeLibrary;
using System.IO;

namespace CleanMOCache
{
	/// <summary>
	/// Clean MO Cache - program that cleans up Mozilla
	/// </summary>
	public partial class Form1 : System.Windows.Forms.Form
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Designer-generated layout and event wiring; timers 1-6 pair a browser check with an exit
		/// handler for Mozilla, Firefox and Opera.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Form1));
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.WelcomePage = new System.Windows.Forms.TabPage();
			this.label28 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.wiping_label = new System.Windows.Forms.Label();
			this.directories_textbox = new System.Windows.Forms.TextBox();
			this.wiping_progressbar = new System.Windows.Forms.ProgressBar();
			this.filenames_textbox = new System.Windows.Forms.TextBox();
			this.listView1 = new System.Windows.Forms.ListView();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.MozillaPage = new System.Windows.Forms.TabPage();
			this.mozilla_delay_label = new System.Windows.Forms.Label();
			this.mozilla_delay_numericupdown = new System.Windows.Forms.NumericUpDown();
			this.mozilla_set_profile_button = new System.Windows.Forms.Button();
			this.clean_mozilla_typed_urls_checkbox = new System.Windows.Forms.CheckBox();
			this.label6 = new System.Windows.Forms.Label();
			this.clean_mozilla_checked_items_button = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.mozilla_windows_shutdown_checkbox = new System.Windows.Forms.CheckBox();
			this.mozilla_close_checkbox = new System.Windows.Forms.CheckBox();
			this.mozilla_windows_start_checkbox = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.mozilla_logins_button = new System.Windows.Forms.Button();
			this.mozilla_cookies_button = new System.Windows.Forms.Button();
			this.mozilla_profiles_listbox = new System.Windows.Forms.ListBox();
			this.clean_mozilla_password_checkbox = new System.Windows.Forms.CheckBox();
			this.clean_mozilla_autocomplete_checkbox = new System.Windows.Forms.CheckBox();
			this.clean_mozilla_cookies_checkbox = new System.Windows.Forms.CheckBox();
			this.clean_mozilla_history_checkbox = new System.Windows.Forms.CheckBox();
			this.clean_mozilla_cache_checkbox = new System.Windows.Forms.CheckBox();
			this.FirefoxPage = new System.Windows.Forms.TabPage();
			this.firefox_delay_label = new System.Windows.Forms.Label();
			this.firefox_delay_numericupdown = new System.Windows.Forms.NumericUpDown();
			this.version_1_radiobutton = new System.Windows.Forms.RadioButton();
			this.firefox_set_profile_button = new System.Windows.Forms.Button();
			this.version_8plus_radiobutton = new System.Windows.Forms.RadioButton();
			this.version_9_radiobutton = new System.Windows.Forms.RadioButton();
			this.version_8_radiobutton = new System.Windows.Forms.RadioButton();
			this.label16 = new System.Windows.Forms.Label();
			this.clean_firefox_typed_urls_checkbox = new System.Windows.Forms.CheckBox();
			this.label9 = new System.Windows.Forms.Label();
			this.clean_firefox_checked_items_button = new System.Windows.Forms.Button();
			this.firefox_windows_shutdown_checkbox = new System.Windows.Forms.CheckBox();
			this.firefox_close_checkbox = new System.Windows.Forms.CheckBox();
			this.firefox_windows_start_checkbox = new System.Windows.Forms.CheckBox();
			this.label2 = new System.Windows.Forms.Label();
			this.firefox_logins_button = new System.Windows.Forms.Button();
			this.firefox_cookies_button = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.firefox_profiles_listbox = new System.Windows.Forms.ListBox();
			this.clean_firefox_password_checkbox = new System.Windows.Forms.CheckBox();
			this.clean_firefox_autocomplete_checkbox = new System.Windows.Forms.CheckBox();
			this.clean_firefox_cookies_checkbox = new System.Windows.Forms.CheckBox();
			this.clean_firefox_history_checkbox = new System.Windows.Forms.CheckBox();
			this.clean_firefox_cache_checkbox = new System.Windows.Forms.CheckBox();
			this.OperaPage = new System.Windows.Forms.TabPage();
			this.opera_delay_numericupdown = new System.Windows.Forms.NumericUpDown();
			this.opera_delay_label = new System.Windows.Forms.Label();
			this.set_opera_data_directory_button = new System.Windows.Forms.Button();
			this.label17 = new System.Windows.Forms.Label();
			this.opera_data_directory_label = new System.Windows.Forms.Label();
			this.clean_opera_sites_checkbox = new System.Windows.Forms.CheckBox();
			this.label15 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.clean_opera_checked_items_button = new System.Windows.Forms.Button();
			this.opera_windows_shutdown_checkbox = new System.Windows.Forms.CheckBox();
			this.opera_close_checkbox = new System.Windows.Forms.CheckBox();
			this.opera_windows_start_checkbox = new System.Windows.Forms.CheckBox();
			this.label5 = new System.Windows.Forms.Label();
			this.clean_opera_sessions_checkbox = new System.Windows.Forms.CheckBox();
			this.clean_opera_download_history_checkbox = new System.Windows.Forms.CheckBox();
			this.clean_opera_typed_urls_checkbox = new System.Windows.Forms.CheckBox();
			this.clean_opera_cookies_checkbox = new System.Windows.Forms.CheckBox();
			this.clean_opera_history_checkbox = new System.Windows.Forms.CheckBox();
			this.clean_opera_cache_checkbox = new System.Windows.Forms.CheckBox();
			this.WindowsPage = new System.Windows.Forms.TabPage();
			this.label20 = new System.Windows.Forms.Label();
			this.windows_app_start_checkbox = new System.Windows.Forms.CheckBox();
			this.windows_app_shutdown_checkbox = new System.Windows.Forms.CheckBox();
			this.windows_app_close_checkbox = new System.Windows.Forms.CheckBox();
			this.label19 = new System.Windows.Forms.Label();
			this.windows_start_checkbox = new System.Windows.Forms.CheckBox();
			this.windows_shutdown_checkbox = new System.Windows.Forms.CheckBox();
			this.windows_close_checkbox = new System.Windows.Forms.CheckBox();
			this.ms_project_checkbox = new System.Windows.Forms.CheckBox();
			this.ms_powerpoint_checkbox = new System.Windows.Forms.CheckBox();
			this.ms_access_checkbox = new System.Windows.Forms.CheckBox();
			this.ms_excel_checkbox = new System.Windows.Forms.CheckBox();
			this.ms_word_checkbox = new System.Windows.Forms.CheckBox();
			this.clean_root_temp_checkbox = new System.Windows.Forms.CheckBox();
			this.clean_windows_temp_checkbox = new System.Windows.Forms.CheckBox();
			this.label13 = new System.Windows.Forms.Label();
			this.clear_clipboard_checkbox = new System.Windows.Forms.CheckBox();
			this.clean_word_pad_checkbox = new System.Windows.Forms.CheckBox();
			this.clean_media_player_checkbox = new System.Windows.Forms.CheckBox();
			this.label11 = new System.Windows.Forms.Label();
			this.deselect_windows_button = new System.Windows.Forms.Button();
			this.select_windows_button = new System.Windows.Forms.Button();
			this.label10 = new System.Windows.Forms.Label();
			this.clean_MRU_checkbox = new System.Windows.Forms.CheckBox();
			this.windows_clean_button = new System.Windows.Forms.Button();
			this.empty_recycle_checkbox = new System.Windows.Forms.CheckBox();
			this.clean_temp_checkbox = new System.Windows.Forms.CheckBox();
			this.clean_search_checkbox = new System.Windows.Forms.CheckBox();
			this.clean_run_checkbox = new System.Windows.Forms.CheckBox();
			this.clean_recent_checkbox = new System.Windows.Forms.CheckBox();
			this.AdditivesPage = new System.Windows.Forms.TabPage();
			this.progress_textbox = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.run_additives_checkbox = new System.Windows.Forms.CheckBox();
			this.additives_clean_button = new System.Windows.Forms.Button();
			this.edit_button = new System.Windows.Forms.Button();
			this.delete_button = new System.Windows.Forms.Button();
			this.new_button = new System.Windows.Forms.Button();
			this.additives_checkedlistbox = new System.Windows.Forms.CheckedListBox();
			this.OptionsPage = new System.Windows.Forms.TabPage();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.label21 = new System.Windows.Forms.Label();
			this.number_of_wipes_numericupdown = new System.Windows.Forms.NumericUpDown();
			this.do_not_delete_files_checkbox = new System.Windows.Forms.CheckBox();
			this.gutmann_radiobutton = new System.Windows.Forms.RadioButton();
			this.dod_radiobutton = new System.Windows.Forms.RadioButton();
			this.specific_number_radiobutton = new System.Windows.Forms.RadioButton();
			this.secure_wiping_checkbox = new System.Windows.Forms.CheckBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.grey_scheme_radiobutton = new System.Windows.Forms.RadioButton();
			this.green_scheme_radiobutton = new System.Windows.Forms.RadioButton();
			this.blue_scheme_radiobutton = new System.Windows.Forms.RadioButton();
			this.cleancache_scheme_radiobutton = new System.Windows.Forms.RadioButton();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.stealth_letter_combobox = new System.Windows.Forms.ComboBox();
			this.label26 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.stealth_mode_checkbox = new System.Windows.Forms.CheckBox();
			this.create_logs_checkbox = new System.Windows.Forms.CheckBox();
			this.show_splash_checkbox = new System.Windows.Forms.CheckBox();
			this.minimize_to_tray_at_startup_checkbox = new System.Windows.Forms.CheckBox();
			this.hide_to_tray_checkbox = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.no_clean_radiobutton = new System.Windows.Forms.RadioButton();
			this.clean_at_startup_then_exit_radiobutton = new System.Windows.Forms.RadioButton();
			this.clean_at_startup_radiobutton = new System.Windows.Forms.RadioButton();
			this.clean_at_shutdown_checkbox = new System.Windows.Forms.CheckBox();
			this.run_at_windows_start_checkbox = new System.Windows.Forms.CheckBox();
			this.about_page = new System.Windows.Forms.TabPage();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.exit_button = new System.Windows.Forms.Button();
			this.hide_button = new System.Windows.Forms.Button();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.timer2 = new System.Windows.Forms.Timer(this.components);
			this.clean_all_selected_button = new System.Windows.Forms.Button();
			this.view_logs_button = new System.Windows.Forms.Button();
			this.timer3 = new System.Windows.Forms.Timer(this.components);
			this.timer4 = new System.Windows.Forms.Timer(this.components);
			this.timer5 = new System.Windows.Forms.Timer(this.components);
			this.timer6 = new System.Windows.Forms.Timer(this.components);
			this.ms_outlook_checkbox = new System.Windows.Forms.CheckBox();
			this.tabControl1.SuspendLayout();
			this.WelcomePage.SuspendLayout();
			this.MozillaPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mozilla_delay_numericupdown)).BeginInit();
			this.FirefoxPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.firefox_delay_numericupdown)).BeginInit();
			this.OperaPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.opera_delay_numericupdown)).BeginInit();
			this.WindowsPage.SuspendLayout();
			this.AdditivesPage.SuspendLayout();
			this.OptionsPage.SuspendLayout();
			this.groupBox5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.number_of_wipes_numericupdown)).BeginInit();
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.about_page.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.WelcomePage);
			this.tabControl1.Controls.Add(this.MozillaPage);
			this.tabControl1.Controls.Add(this.FirefoxPage);
			this.tabControl1.Controls.Add(this.OperaPage);
			this.tabControl1.Controls.Add(this.WindowsPage);
			this.tabControl1.Controls.Add(this.AdditivesPage);
			this.tabControl1.Controls.Add(this.OptionsPage);
			this.tabControl1.Controls.Add(this.about_page);
			this.tabControl1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tabControl1.Location = new System.Drawing.Point(8, 8);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(544, 384);
			this.tabControl1.TabIndex = 0;
			this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.Tab_Selected);
			// 
			// WelcomePage
			// 
			this.WelcomePage.BackColor = System.Drawing.Color.WhiteSmoke;
			this.WelcomePage.Controls.Add(this.label28);
			this.WelcomePage.Controls.Add(this.label27);
			this.WelcomePage.Controls.Add(this.wiping_label);
			this.WelcomePage.Controls.Add(this.directories_textbox);
			this.WelcomePage.Controls.Add(this.wiping_progressbar);
			this.WelcomePage.Controls.Add(this.filenames_textbox);
			this.WelcomePage.Controls.Add(this.listView1);
			this.WelcomePage.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.WelcomePage.Location = new System.Drawing.Point(4, 22);
			this.WelcomePage.Name = "WelcomePage";
			this.WelcomePage.Size = new System.Drawing.Size(536, 358);
			this.WelcomePage.TabIndex = 0;
			this.WelcomePage.Text = "Status";
			// 
			// label28
			// 
			this.label28.Font = new System.Drawing.Font("Verdana", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label28.ForeColor = System.Drawing.Color.Black;
			this.label28.Location = new System.Drawing.Point(32, 304);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(24, 8);
			this.label28.TabIndex = 14;
			this.label28.Text = "File";
			// 
			// label27
			// 
			this.label27.Font = new System.Drawing.Font("Verdana", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label27.ForeColor = System.Drawing.Color.Black;
			this.label27.Location = new System.Drawing.Point(8, 288);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(48, 16);
			this.label27.TabIndex = 13;
			this.label27.Text = "Directory";
			// 
			// wiping_label
			// 
			this.wiping_label.Font = new System.Drawing.Font("Verdana", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.wiping_label.ForeColor = System.Drawing.Color.Black;
			this.wiping_label.Location = new System.Drawing.Point(24, 328);
			this.wiping_label.Name = "wiping_label";
			this.wiping_label.Size = new System.Drawing.Size(40, 16);
			this.wiping_label.TabIndex = 12;
			this.wiping_label.Text = "wiping";
			// 
			// directories_textbox
			// 
			this.directories_textbox.Location = new System.Drawing.Point(64, 280);
			this.directories_textbox.Name = "directories_textbox";
			this.directories_textbox.Size = new System.Drawing.Size(448, 21);
			this.directories_textbox.TabIndex = 11;
			this.directories_textbox.Text = "";
			// 
			// wiping_progressbar
			// 
			this.wiping_progressbar.Location = new System.Drawing.Point(64, 328);
			this.wiping_progressbar.Name = "wiping_progressbar";
			this.wiping_progressbar.Size = new System.Drawing.Size(448, 8);
			this.wiping_progressbar.Step = 1;
			this.wiping_progressbar.TabIndex = 10;
			// 
			// filenames_textbox
			// 
			this.filenames_textbox.Location = new System.Drawing.Point(64, 304);
			this.filenames_textbox.Name = "filenames_textbox";
			this.filenames_textbox.Size = new System.Drawing.Size(448, 21);
			this.filenames_textbox.TabIndex = 6;
			this.filenames_textbox.Text = "";
			// 
			// listView1
			// 
			this.listView1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.listView1.Location = new System.Drawing.Point(24, 16);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(488, 248);
			this.listView1.SmallImageList = this.imageList1;
			this.listView1.TabIndex = 5;
			// 
			// imageList1
			// 
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// MozillaPage
			// 
			this.MozillaPage.BackColor = System.Drawing.Color.WhiteSmoke;
			this.MozillaPage.Controls.Add(this.mozilla_delay_label);
			this.MozillaPage.Controls.Add(this.mozilla_delay_numericupdown);
			this.MozillaPage.Controls.Add(this.mozilla_set_profile_button);
			this.MozillaPage.Controls.Add(this.clean_mozilla_typed_urls_checkbox);
			this.MozillaPage.Controls.Add(this.label6);
			this.MozillaPage.Controls.Add(this.clean_mozilla_checked_items_button);
			this.MozillaPage.Controls.Add(this.label4);
			this.MozillaPage.Controls.Add(this.mozilla_windows_shutdown_checkbox);
			this.MozillaPage.Controls.Add(this.mozilla_close_checkbox);
			this.MozillaPage.Controls.Add(this.mozilla_windows_start_checkbox);
			this.MozillaPage.Controls.Add(this.label3);
			this.MozillaPage.Controls.Add(this.mozilla_logins_button);
			this.MozillaPage.Controls.Add(this.mozilla_cookies_button);
			this.MozillaPage.Controls.Add(this.mozilla_profiles_listbox);
			this.MozillaPage.Controls.Add(this.clean_mozilla_password_checkbox);
			this.MozillaPage.Controls.Add(this.clean_mozilla_autocomplete_checkbox);
			this.MozillaPage.Controls.Add(this.clean_mozilla_cookies_checkbox);
			this.MozillaPage.Controls.Add(this.clean_mozilla_history_checkbox);
			this.MozillaPage.Controls.Add(this.clean_mozilla_cache_checkbox);
			this.MozillaPage.Location = new System.Drawing.Point(4, 22);
			this.MozillaPage.Name = "MozillaPage";
			this.MozillaPage.Size = new System.Drawing.Size(536, 358);
			this.MozillaPage.TabIndex = 8;
			this.MozillaPage.Text = "Mozilla / Netscape";
			// 
			// mozilla_delay_label
			// 
			this.mozilla_delay_label.Enabled = false;
			this.mozilla_delay_label.Location = new System.Drawing.Point(48, 304);
			this.mozilla_delay_label.Name = "mozilla_delay_label";
			this.mozilla_delay_label.Size = new System.Drawing.Size(152, 16);
			this.mozilla_delay_label.TabIndex = 38;
			this.mozilla_delay_label.Text = "Delay (1-30 secs 0 = off)";
			// 
			// mozilla_delay_numericupdown
			// 
			this.mozilla_delay_numericupdown.Enabled = false;
			this.mozilla_delay_numericupdown.Location = new System.Drawing.Point(200, 304);
			this.mozilla_delay_numericupdown.Maximum = new System.Decimal(new int[] {
																						30,
																						0,
																						0,
																						0});
			this.mozilla_delay_numericupdown.Name = "mozilla_delay_numericupdown";
			this.mozilla_delay_numericupdown.Size = new System.Drawing.Size(40, 21);
			this.mozilla_delay_numericupdown.TabIndex = 37;
			this.mozilla_delay_numericupdown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.mozilla_delay_numericupdown.ValueChanged += new System.EventHandler(this.mozilla_delay_numericupdown_ValueChanged);
			// 
			// mozilla_set_profile_button
			// 
			this.mozilla_set_profile_button.BackColor = System.Drawing.SystemColors.Control;
			this.mozilla_set_profile_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.mozilla_set_profile_button.Location = new System.Drawing.Point(288, 272);
			this.mozilla_set_profile_button.Name = "mozilla_set_profile_button";
			this.mozilla_set_profile_button.Size = new System.Drawing.Size(160, 23);
			this.mozilla_set_profile_button.TabIndex = 36;
			this.mozilla_set_profile_button.Text = "Set Profile Directory";
			this.mozilla_set_profile_button.Click += new System.EventHandler(this.mozilla_set_profile_button_Click);
			// 
			// clean_mozilla_typed_urls_checkbox
			// 
			this.clean_mozilla_typed_urls_checkbox.BackColor = System.Drawing.Color.Transparent;
			this.clean_mozilla_typed_urls_checkbox.Location = new System.Drawing.Point(288, 144);
			this.clean_mozilla_typed_urls_checkbox.Name = "clean_mozilla_typed_urls_checkbox";
			this.clean_mozilla_typed_urls_checkbox.Size = new System.Drawing.Size(176, 16);
			this.clean_mozilla_typed_urls_checkbox.TabIndex = 35;
			this.clean_mozilla_typed_urls_checkbox.Text = "Clean Mozilla Typed URLs";
			this.clean_mozilla_typed_urls_checkbox.Click += new System.EventHandler(this.MozillaOptionChanged);
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.DarkSlateBlue;
			this.label6.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label6.ForeColor = System.Drawing.Color.White;
			this.label6.Location = new System.Drawing.Point(288, 24);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(176, 16);
			this.label6.TabIndex = 34;
			this.label6.Text = "Select Mozilla Options";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// clean_mozilla_checked_items_button
			// 
			this.clean_mozilla_checked_items_button.BackColor = System.Drawing.SystemColors.Control;
			this.clean_mozilla_checked_items_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.clean_mozilla_checked_items_button.Location = new System.Drawing.Point(288, 304);
			this.clean_mozilla_checked_items_button.Name = "clean_mozilla_checked_items_button";
			this.clean_mozilla_checked_items_button.Size = new System.Drawing.Size(160, 23);
			this.clean_mozilla_checked_items_button.TabIndex = 33;
			this.clean_mozilla_checked_items_button.Text = "Clean Checked Items";
			this.clean_mozilla_checked_items_button.Click += new System.EventHandler(this.clean_mozilla_checked_items_button_Click);
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.DarkSlateBlue;
			this.label4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label4.ForeColor = System.Drawing.Color.White;
			this.label4.Location = new System.Drawing.Point(24, 24);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(168, 16);
			this.label4.TabIndex = 31;
			this.label4.Text = "Select Mozilla Profile";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// mozilla_windows_shutdown_checkbox
			// 
			this.mozilla_windows_shutdown_checkbox.BackColor = System.Drawing.Color.Transparent;
			this.mozilla_windows_shutdown_checkbox.Location = new System.Drawing.Point(32, 320);
			this.mozilla_windows_shutdown_checkbox.Name = "mozilla_windows_shutdown_checkbox";
			this.mozilla_windows_shutdown_checkbox.Size = new System.Drawing.Size(160, 16);
			this.mozilla_windows_shutdown_checkbox.TabIndex = 30;
			this.mozilla_windows_shutdown_checkbox.Text = "Windows Shutdown";
			this.mozilla_windows_shutdown_checkbox.Click += new System.EventHandler(this.MozillaOptionChanged);
			// 
			// mozilla_close_checkbox
			// 
			this.mozilla_close_checkbox.BackColor = System.Drawing.Color.Transparent;
			this.mozilla_close_checkbox.Location = new System.Drawing.Point(32, 288);
			this.mozilla_close_checkbox.Name = "mozilla_close_checkbox";
			this.mozilla_close_checkbox.Size = new System.Drawing.Size(160, 16);
			this.mozilla_close_checkbox.TabIndex = 29;
			this.mozilla_close_checkbox.Text = "Mozilla Browser Close";
			this.mozilla_close_checkbox.Click += new System.EventHandler(this.MozillaOptionChanged);
			this.mozilla_close_checkbox.CheckedChanged += new System.EventHandler(this.mozilla_close_checkbox_CheckedChanged);
			// 
			// mozilla_windows_start_checkbox
			// 
			this.mozilla_windows_start_checkbox.BackColor = System.Drawing.Color.Transparent;
			this.mozilla_windows_start_checkbox.Location = new System.Drawing.Point(32, 272);
			this.mozilla_windows_start_checkbox.Name = "mozilla_windows_start_checkbox";
			this.mozilla_windows_start_checkbox.Size = new System.Drawing.Size(160, 16);
			this.mozilla_windows_start_checkbox.TabIndex = 28;
			this.mozilla_windows_start_checkbox.Text = "Windows Start";
			this.mozilla_windows_start_checkbox.Click += new System.EventHandler(this.MozillaOptionChanged);
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.DarkSlateBlue;
			this.label3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.ForeColor = System.Drawing.Color.White;
			this.label3.Location = new System.Drawing.Point(24, 248);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(168, 16);
			this.label3.TabIndex = 27;
			this.label3.Text = "Clean Mozilla Items at:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// mozilla_logins_button
			// 
			this.mozilla_logins_button.BackColor = System.Drawing.SystemColors.Control;
			this.mozilla_logins_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.mozilla_logins_button.Location = new System.Drawing.Point(288, 240);
			this.mozilla_logins_button.Name = "mozilla_logins_button";
			this.mozilla_logins_button.Size = new System.Drawing.Size(160, 23);
			this.mozilla_logins_button.TabIndex = 26;
			this.mozilla_logins_button.Text = "Manage Logins";
			this.mozilla_logins_button.Click += new System.EventHandler(this.mozilla_logins_button_Click);
			// 
			// mozilla_cookies_button
			// 
			this.mozilla_cookies_button.BackColor = System.Drawing.SystemColors.Control;
			this.mozilla_cookies_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.mozilla_cookies_button.Location = new System.Drawing.Point(288, 208);
			this.mozilla_cookies_button.Name = "mozilla_cookies_button";
			this.mozilla_cookies_button.Size = new System.Drawing.Size(160, 23);
			this.mozilla_cookies_button.TabIndex = 25;
			this.mozilla_cookies_button.Text = "Manage Cookies";
			this.mozilla_cookies_button.Click += new System.EventHandler(this.mozilla_cookies_button_Click);
			// 
			// mozilla_profiles_listbox
			// 
			this.mozilla_profiles_listbox.Location = new System.Drawing.Point(24, 48);
			this.mozilla_profiles_listbox.Name = "mozilla_profiles_listbox";
			this.mozilla_profiles_listbox.Size = new System.Drawing.Size(168, 186);
			this.mozilla_profiles_listbox.TabIndex = 24;
			this.mozilla_profiles_listbox.SelectedIndexChanged += new System.EventHandler(this.MozillaProfileSelected);
			// 
			// clean_mozilla_password_checkbox
			// 
			this.clean_mozilla_password_checkbox.BackColor = System.Drawing.Color.Transparent;
			this.clean_mozilla_password_checkbox.Location = new System.Drawing.Point(288, 112);
			this.clean_mozilla_password_checkbox.Name = "clean_mozilla_password_checkbox";
			this.clean_mozilla_password_checkbox.Size = new System.Drawing.Size(152, 32);
			this.clean_mozilla_password_checkbox.TabIndex = 23;
			this.clean_mozilla_password_checkbox.Text = "Clean Mozilla Saved Username/Passwords";
			this.clean_mozilla_password_checkbox.Click += new System.EventHandler(this.MozillaOptionChanged);
			// 
			// clean_mozilla_autocomplete_checkbox
			// 
			this.clean_mozilla_autocomplete_checkbox.BackColor = System.Drawing.Color.Transparent;
			this.clean_mozilla_autocomplete_checkbox.Location = new System.Drawing.Point(288, 80);
			this.clean_mozilla_autocomplete_checkbox.Name = "clean_mozilla_autocomplete_checkbox";
			this.clean_mozilla_autocomplete_checkbox.Size = new System.Drawing.Size(192, 16);
			this.clean_mozilla_autocomplete_checkbox.TabIndex = 20;
			this.clean_mozilla_autocomplete_checkbox.Text = "Clean Mozilla Autocomplete";
			this.clean_mozilla_autocomplete_checkbox.Click += new System.EventHandler(this.MozillaOptionChanged);
			// 
			// clean_mozilla_cookies_checkbox
			// 
			this.clean_mozilla_cookies_checkbox.BackColor = System.Drawing.Color.Transparent;
			this.clean_mozilla_cookies_checkbox.Location = new System.Drawing.Point(288, 96);
			this.clean_mozilla_cookies_checkbox.Name = "clean_mozilla_cookies_checkbox";
			this.clean_mozilla_cookies_checkbox.Size = new System.Drawing.Size(160, 16);
			this.clean_mozilla_cookies_checkbox.TabIndex = 19;
			this.clean_mozilla_cookies_checkbox.Text = "Clean Mozilla Cookies";
			this.clean_mozilla_cookies_checkbox.Click += new System.EventHandler(this.MozillaOptionChanged);
			// 
			// clean_mozilla_history_checkbox
			// 
			this.clean_mozilla_history_checkbox.BackColor = System.Drawing.Color.Transparent;
			this.clean_mozilla_history_checkbox.Location = new System.Drawing.Point(288, 64);
			this.clean_mozilla_history_checkbox.Name = "clean_mozilla_history_checkbox";
			this.clean_mozilla_history_checkbox.Size = new System.Drawing.Size(152, 16);
			this.clean_mozilla_history_checkbox.TabIndex = 18;
			this.clean_mozilla_history_checkbox.Text = "Clean Mozilla History";
			this.clean_mozilla_history_checkbox.Click += new System.EventHandler(this.MozillaOptionChanged);
			// 
			// clean_mozilla_cache_checkbox
			// 
			this.clean_mozilla_cache_checkbox.BackColor = System.Drawing.Color.Transparent;
			this.clean_mozilla_cache_checkbox.Location = new System.Drawing.Point(288, 48);
			this.clean_mozilla_cache_checkbox.Name = "clean_mozilla_cache_checkbox";
			this.clean_mozilla_cache_checkbox.Size = new System.Drawing.Size(144, 16);
			this.clean_mozilla_cache_checkbox.TabIndex = 17;
			this.clean_mozilla_cache_checkbox.Text = "Clean Mozilla Cache";
			this.clean_mozilla_cache_checkbox.Click += new System.EventHandler(this.MozillaOptionChanged);
			// 
			// FirefoxPage
			// 
			this.FirefoxPage.BackColor = System.Drawing.Color.WhiteSmoke;
			this.FirefoxPage.Controls.Add(this.firefox_delay_label);
			this.FirefoxPage.Controls.Add(this.firefox_delay_numericupdown);
			this.FirefoxPage.Controls.Add(this.version_1_radiobutton);
			this.FirefoxPage.Controls.Add(this.firefox_set_profile_button);
			this.FirefoxPage.Controls.Add(this.version_8plus_radiobutton);
			this.FirefoxPage.Controls.Add(this.version_9_radiobutton);
			this.FirefoxPage.Controls.Add(this.version_8_radiobutton);
			this.FirefoxPage.Controls.Add(this.label16);
			this.FirefoxPage.Controls.Add(this.clean_firefox_typed_urls_checkbox);
			this.FirefoxPage.Controls.Add(this.label9);
			this.FirefoxPage.Controls.Add(this.clean_firefox_checked_items_button);
			this.FirefoxPage.Controls.Add(this.firefox_windows_shutdown_checkbox);
			this.FirefoxPage.Controls.Add(this.firefox_close_checkbox);
			this.FirefoxPage.Controls.Add(this.firefox_windows_start_checkbox);
			this.FirefoxPage.Controls.Add(this.label2);
			this.FirefoxPage.Controls.Add(this.firefox_logins_button);
			this.FirefoxPage.Controls.Add(this.firefox_cookies_button);
			this.FirefoxPage.Controls.Add(this.label1);
			this.FirefoxPage.Controls.Add(this.firefox_profiles_listbox);
			this.FirefoxPage.Controls.Add(this.clean_firefox_password_checkbox);
			this.FirefoxPage.Controls.Add(this.clean_firefox_autocomplete_checkbox);
			this.FirefoxPage.Controls.Add(this.clean_firefox_cookies_checkbox);
			this.FirefoxPage.Controls.Add(this.clean_firefox_history_checkbox);
			this.FirefoxPage.Controls.Add(this.clean_firefox_cache_checkbox);
			this.FirefoxPage.Location = new System.Drawing.Point(4, 22);
			this.FirefoxPage.Name = "FirefoxPage";
			this.FirefoxPage.Size = new System.Drawing.Size(536, 358);
			this.FirefoxPage.TabIndex = 9;
			this.FirefoxPage.Text = "Firefox";
			// 
			// firefox_delay_label
			// 
			this.firefox_delay_label.Enabled = false;
			this.firefox_delay_label.Location = new System.Drawing.Point(48, 304);
			this.firefox_delay_label.Name = "firefox_delay_label";
			this.firefox_delay_label.Size = new System.Drawing.Size(152, 16);
			this.firefox_delay_label.TabIndex = 44;
			this.firefox_delay_label.Text = "Delay (1-30 secs 0 = off)";
			// 
			// firefox_delay_numericupdown
			// 
			this.firefox_delay_numericupdown.Enabled = false;
			this.firefox_delay_numericupdown.Location = new System.Drawing.Point(200, 304);
			this.firefox_delay_numericupdown.Maximum = new System.Decimal(new int[] {
																						30,
																						0,
																						0,
																						0});
			this.firefox_delay_numericupdown.Name = "firefox_delay_numericupdown";
			this.firefox_delay_numericupdown.Size = new System.Drawing.Size(40, 21);
			this.firefox_delay_numericupdown.TabIndex = 43;
			this.firefox_delay_numericupdown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.firefox_delay_numericupdown.ValueChanged += new System.EventHandler(this.firefox_delay_numericupdown_ValueChanged);
			// 
			// version_1_radiobutton
			// 
			this.version_1_radiobutton.Enabled = false;
			this.version_1_radiobutton.Location = new System.Drawing.Point(200, 144);
			this.version_1_radiobutton.Name = "version_1_radiobutton";
			this.version_1_radiobutton.Size = new System.Drawing.Size(112, 16);
			this.version_1_radiobutton.TabIndex = 42;
			this.version_1_radiobutton.Text = "Version 1.x";
			this.version_1_radiobutton.Visible = false;
			this.version_1_radiobutton.CheckedChanged += new System.EventHandler(this.version_1_radiobutton_CheckedChanged);
			// 
			// firefox_set_profile_button
			// 
			this.firefox_set_profile_button.BackColor = System.Drawing.SystemColors.Control;
			this.firefox_set_profile_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.firefox_set_profile_button.Location = new System.Drawing.Point(288, 272);
			this.firefox_set_profile_button.Name = "firefox_set_profile_button";
			this.firefox_set_profile_button.Size = new System.Drawing.Size(160, 23);
			this.firefox_set_profile_button.TabIndex = 41;
			this.firefox_set_profile_button.Text = "Set Profile Directory";
			this.firefox_set_profile_button.Click += new System.EventHandler(this.firefox_set_profile_button_Click);
			// 
			// version_8plus_radiobutton
			// 
			this.version_8plus_radiobutton.Enabled = false;
			this.version_8plus_radiobutton.Location = new System.Drawing.Point(200, 112);
			this.version_8plus_radiobutton.Name = "version_8plus_radiobutton";
			this.version_8plus_radiobutton.Size = new System.Drawing.Size(96, 16);
			this.version_8plus_radiobutton.TabIndex = 40;
			this.version_8plus_radiobutton.Text = "Version 0.8+";
			this.version_8plus_radiobutton.Visible = false;
			this.version_8plus_radiobutton.CheckedChanged += new System.EventHandler(this.version_8plus_radiobutton_CheckedChanged);
			// 
			// version_9_radiobutton
			// 
			this.version_9_radiobutton.Enabled = false;
			this.version_9_radiobutton.Location = new System.Drawing.Point(200, 128);
			this.version_9_radiobutton.Name = "version_9_radiobutton";
			this.version_9_radiobutton.Size = new System.Drawing.Size(112, 16);
			this.version_9_radiobutton.TabIndex = 39;
			this.version_9_radiobutton.Text = "Version 0.9.x";
			this.version_9_radiobutton.Visible = false;
			this.version_9_radiobutton.CheckedChanged += new System.EventHandler(this.version_9_radiobutton_CheckedChanged);
			// 
			// version_8_radiobutton
			// 
			this.version_8_radiobutton.Enabled = false;
			this.version_8_radiobutton.Location = new System.Drawing.Point(200, 96);
			this.version_8_radiobutton.Name = "version_8_radiobutton";
			this.version_8_radiobutton.Size = new System.Drawing.Size(96, 16);
			this.version_8_radiobutton.TabIndex = 38;
			this.version_8_radiobutton.Text = "Version 0.8";
			this.version_8_radiobutton.Visible = false;
			this.version_8_radiobutton.CheckedChanged += new System.EventHandler(this.version_8_radiobutton_CheckedChanged);
			// 
			// label16
			// 
			this.label16.BackColor = System.Drawing.Color.DarkSlateBlue;
			this.label16.Enabled = false;
			this.label16.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label16.ForeColor = System.Drawing.Color.White;
			this.label16.Location = new System.Drawing.Point(192, 72);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(176, 16);
			this.label16.TabIndex = 37;
			this.label16.Text = "Select Firefox Version";
			this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label16.Visible = false;
			// 
			// clean_firefox_typed_urls_checkbox
			// 
			this.clean_firefox_typed_urls_checkbox.BackColor = System.Drawing.Color.Transparent;
			this.clean_firefox_typed_urls_checkbox.Enabled = false;
			this.clean_firefox_typed_urls_checkbox.Location = new System.Drawing.Point(288, 144);
			this.clean_firefox_typed_urls_checkbox.Name = "clean_firefox_typed_urls_checkbox";
			this.clean_firefox_typed_urls_checkbox.Size = new System.Drawing.Size(176, 16);
			this.clean_firefox_typed_urls_checkbox.TabIndex = 36;
			this.clean_firefox_typed_urls_checkbox.Text = "Clean Firefox Typed URLs";
			this.clean_firefox_typed_urls_checkbox.Visible = false;
			this.clean_firefox_typed_urls_checkbox.Click += new System.EventHandler(this.FirefoxOptionChanged);
			// 
			// label9
			// 
			this.label9.BackColor = System.Drawing.Color.DarkSlateBlue;
			this.label9.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label9.ForeColor = System.Drawing.Color.White;
			this.label9.Location = new System.Drawing.Point(288, 24);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(176, 16);
			this.label9.TabIndex = 35;
			this.label9.Text = "Select Firefox Options";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// clean_firefox_checked_items_button
			// 
			this.clean_firefox_checked_items_button.BackColor = System.Drawing.SystemColors.Control;
			this.clean_firefox_checked_items_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.clean_firefox_checked_items_button.Location = new System.Drawing.Point(288, 304);
			this.clean_firefox_checked_items_button.Name = "clean_firefox_checked_items_button";
			this.clean_firefox_checked_items_button.Size = new System.Drawing.Size(160, 23);
			this.clean_firefox_checked_items_button.TabIndex = 15;
			this.clean_firefox_checked_items_button.Text = "Clean Checked Items";
			this.clean_firefox_checked_items_button.Click += new System.EventHandler(this.clean_firefox_checked_items_button_Click);
			// 
			// firefox_windows_shutdown_checkbox
			// 
			this.firefox_windows_shutdown_checkbox.BackColor = System.Drawing.Color.Transparent;
			this.firefox_windows_shutdown_checkbox.Location = new System.Drawing.Point(32, 320);
			this.firefox_windows_shutdown_checkbox.Name = "firefox_windows_shutdown_checkbox";
			this.firefox_windows_shutdown_checkbox.Size = new System.Drawing.Size(160, 16);
			this.firefox_windows_shutdown_checkbox.TabIndex = 14;
			this.firefox_windows_shutdown_checkbox.Text = "Windows Shutdown";
			this.firefox_windows_shutdown_checkbox.Click += new System.EventHandler(this.FirefoxOptionChanged);
			// 
			// firefox_close_checkbox
			// 
			this.firefox_close_checkbox.BackColor = System.Drawing.Color.Transparent;
			this.firefox_close_checkbox.Location = new System.Drawing.Point(32, 288);
			this.firefox_close_checkbox.Name = "firefox_close_checkbox";
			this.firefox_close_checkbox.Size = new System.Drawing.Size(160, 16);
			this.firefox_close_checkbox.TabIndex = 13;
			this.firefox_close_checkbox.Text = "Firefox Browser Close";
			this.firefox_close_checkbox.Click += new System.EventHandler(this.FirefoxOptionChanged);
			this.firefox_close_checkbox.CheckedChanged += new System.EventHandler(this.firefox_close_checkbox_CheckedChanged);
			// 
			// firefox_windows_start_checkbox
			// 
			this.firefox_windows_start_checkbox.BackColor = System.Drawing.Color.Transparent;
			this.firefox_windows_start_checkbox.Location = new System.Drawing.Point(32, 272);
			this.firefox_windows_start_checkbox.Name = "firefox_windows_start_checkbox";
			this.firefox_windows_start_checkbox.Size = new System.Drawing.Size(160, 16);
			this.firefox_windows_start_checkbox.TabIndex = 12;
			this.firefox_windows_start_checkbox.Text = "Windows Start";
			this.firefox_windows_start_checkbox.Click += new System.EventHandler(this.FirefoxOptionChanged);
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.DarkSlateBlue;
			this.label2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.ForeColor = System.Drawing.Color.White;
			this.label2.Location = new System.Drawing.Point(24, 248);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(168, 16);
			this.label2.TabIndex = 11;
			this.label2.Text = "Clean Firefox Items at:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// firefox_logins_button
			// 
			this.firefox_logins_button.BackColor = System.Drawing.SystemColors.Control;
			this.firefox_logins_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.firefox_logins_button.Location = new System.Drawing.Point(288, 240);
			this.firefox_logins_button.Name = "firefox_logins_button";
			this.firefox_logins_button.Size = new System.Drawing.Size(160, 23);
			this.firefox_logins_button.TabIndex = 10;
			this.firefox_logins_button.Text = "Manage Logins";
			this.firefox_logins_button.Click += new System.EventHandler(this.firefox_logins_button_Click);
			// 
			// firefox_cookies_button
			// 
			this.firefox_cookies_button.BackColor = System.Drawing.SystemColors.Control;
			this.firefox_cookies_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.firefox_cookies_button.Location = new System.Drawing.Point(288, 208);
			this.firefox_cookies_button.Name = "firefox_cookies_button";
			this.firefox_cookies_button.Size = new System.Drawing.Size(160, 23);
			this.firefox_cookies_button.TabIndex = 9;
			this.firefox_cookies_button.Text = "Manage Cookies";
			this.firefox_cookies_button.Click += new System.EventHandler(this.firefox_cookies_button_Click);
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.DarkSlateBlue;
			this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Location = new System.Drawing.Point(24, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(168, 16);
			this.label1.TabIndex = 8;
			this.label1.Text = "Select Firefox Profile";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// firefox_profiles_listbox
			// 
			this.firefox_profiles_listbox.Location = new System.Drawing.Point(24, 48);
			this.firefox_profiles_listbox.Name = "firefox_profiles_listbox";
			this.firefox_profiles_listbox.Size = new System.Drawing.Size(168, 186);
			this.firefox_profiles_listbox.TabIndex = 7;
			this.firefox_profiles_listbox.SelectedIndexChanged += new System.EventHandler(this.FirefoxProfileSelected);
			// 
			// clean_firefox_password_checkbox
			// 
			this.clean_firefox_password_checkbox.BackColor = System.Drawing.Color.Transparent;
			this.clean_firefox_password_checkbox.Location = new System.Drawing.Point(288, 112);
			this.clean_firefox_password_checkbox.Name = "clean_firefox_password_checkbox";
			this.clean_firefox_password_checkbox.Size = new System.Drawing.Size(152, 32);
			this.clean_firefox_password_checkbox.TabIndex = 6;
			this.clean_firefox_password_checkbox.Text = "Clean Firefox Saved Username/Passwords";
			this.clean_firefox_password_checkbox.Click += new System.EventHandler(this.FirefoxOptionChanged);
			// 
			// clean_firefox_autocomplete_checkbox
			// 
			this.clean_firefox_autocomplete_checkbox.BackColor = System.Drawing.Color.Transparent;
			this.clean_firefox_autocomplete_checkbox.Location = new System.Drawing.Point(288, 80);
			this.clean_firefox_autocomplete_checkbox.Name = "clean_firefox_autocomplete_checkbox";
			this.clean_firefox_autocomplete_checkbox.Size = new System.Drawing.Size(192, 16);
			this.clean_firefox_autocomplete_checkbox.TabIndex = 3;
			this.clean_firefox_autocomplete_checkbox.Text = "Clean Firefox Autocomplete";
			this.clean_firefox_autocomplete_checkbox.Click += new System.EventHandler(this.FirefoxOptionChanged);
			// 
			// clean_firefox_cookies_checkbox
			// 
			this.clean_firefox_cookies_checkbox.BackColor = System.Drawing.Color.Transparent;
			this.clean_firefox_cookies_checkbox.Location = new System.Drawing.Point(288, 96);
			this.clean_firefox_cookies_checkbox.Name = "clean_firefox_cookies_checkbox";
			this.clean_firefox_cookies_checkbox.Size = new System.Drawing.Size(160, 16);
			this.clean_firefox_cookies_checkbox.TabIndex = 2;
			this.clean_firefox_cookies_checkbox.Text = "Clean Firefox Cookies";
			this.clean_firefox_cookies_checkbox.Click += new System.EventHandler(this.FirefoxOptionChanged);
			// 
			// clean_firefox_history_checkbox
			// 
			this.clean_firefox_history_checkbox.BackColor = System.Drawing.Color.Transparent;
			this.clean_firefox_history_checkbox.Location = new System.Drawing.Point(288, 64);
			this.clean_firefox_history_checkbox.Name = "clean_firefox_history_checkbox";
			this.clean_firefox_history_checkbox.Size = new System.Drawing.Size(216, 16);
			this.clean_firefox_history_checkbox.TabIndex = 1;
			this.clean_firefox_history_checkbox.Text = "Clean Firefox History/Typed URLs";
			this.clean_firefox_history_checkbox.Click += new System.EventHandler(this.FirefoxOptionChanged);
			// 
			// clean_firefox_cache_checkbox
			// 
			this.clean_firefox_cache_checkbox.BackColor = System.Drawing.Color.Transparent;
			this.clean_firefox_cache_checkbox.Location = new System.Drawing.Point(288, 48);
			this.clean_firefox_cache_checkbox.Name = "clean_firefox_cache_checkbox";
			this.clean_firefox_cache_checkbox.Size = new System.Drawing.Size(144, 16);
			this.clean_firefox_cache_checkbox.TabIndex = 0;
			this.clean_firefox_cache_checkbox.Text = "Clean Firefox Cache";
			this.clean_firefox_cache_checkbox.Click += new System.EventHandler(this.FirefoxOptionChanged);
			// 
			// OperaPage
			// 
			this.OperaPage.BackColor = System.Drawing.Color.WhiteSmoke;
			this.OperaPage.Controls.Add(this.opera_delay_numericupdown);
			this.OperaPage.Controls.Add(this.opera_delay_label);
			this.OperaPage.Controls.Add(this.set_opera_data_directory_button);
			this.OperaPage.Controls.Add(this.label17);
			this.OperaPage.Controls.Add(this.opera_data_directory_label);
			this.OperaPage.Controls.Add(this.clean_opera_sites_checkbox);
			this.OperaPage.Controls.Add(this.label15);
			this.OperaPage.Controls.Add(this.label12);
			this.OperaPage.Controls.Add(this.clean_opera_checked_items_button);
			this.OperaPage.Controls.Add(this.opera_windows_shutdown_checkbox);
			this.OperaPage.Controls.Add(this.opera_close_checkbox);
			this.OperaPage.Controls.Add(this.opera_windows_start_checkbox);
			this.OperaPage.Controls.Add(this.label5);
			this.OperaPage.Controls.Add(this.clean_opera_sessions_checkbox);
			this.OperaPage.Controls.Add(this.clean_opera_download_history_checkbox);
			this.OperaPage.Controls.Add(this.clean_opera_typed_urls_checkbox);
			this.OperaPage.Controls.Add(this.clean_opera_cookies_checkbox);
			this.OperaPage.Controls.Add(this.clean_opera_history_checkbox);
			this.OperaPage.Controls.Add(this.clean_opera_cache_checkbox);
			this.OperaPage.Location = new System.Drawing.Point(4, 22);
			this.OperaPage.Name = "OperaPage";
			this.OperaPage.Size = new System.Drawing.Size(536, 358);
			this.OperaPage.TabIndex = 10;
			this.OperaPage.Text = "Opera";
			// 
			// opera_delay_numericupdown
			// 
			this.opera_delay_numericupdown.Enabled = false;
			this.opera_delay_numericupdown.Location = new System.Drawing.Point(480, 80);
			this.opera_delay_numericupdown.Maximum = new System.Decimal(new int[] {
																					  30,
																					  0,
																					  0,
																					  0});
			this.opera_delay_numericupdown.Name = "opera_delay_numericupdown";
			this.opera_delay_numericupdown.Size = new System.Drawing.Size(40, 21);
			this.opera_delay_numericupdown.TabIndex = 44;
			this.opera_delay_numericupdown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.opera_delay_numericupdown.ValueChanged += new System.EventHandler(this.opera_delay_numericupdown_ValueChanged);
			// 
			// opera_delay_label
			// 
			this.opera_delay_label.Enabled = false;
			this.opera_delay_label.Location = new System.Drawing.Point(328, 80);
			this.opera_delay_label.Name = "opera_delay_label";
			this.opera_delay_label.Size = new System.Drawing.Size(152, 16);
			this.opera_delay_label.TabIndex = 43;
			this.opera_delay_label.Text = "Delay (1-30 secs 0 = off)";
			// 
			// set_opera_data_directory_button
			// 
			this.set_opera_data_directory_button.BackColor = System.Drawing.SystemColors.Control;
			this.set_opera_data_directory_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.set_opera_data_directory_button.Location = new System.Drawing.Point(176, 248);
			this.set_opera_data_directory_button.Name = "set_opera_data_directory_button";
			this.set_opera_data_directory_button.Size = new System.Drawing.Size(168, 23);
			this.set_opera_data_directory_button.TabIndex = 42;
			this.set_opera_data_directory_button.Text = "Set Opera Data Directory";
			this.set_opera_data_directory_button.Click += new System.EventHandler(this.set_opera_data_directory_button_Click);
			// 
			// label17
			// 
			this.label17.BackColor = System.Drawing.Color.DarkSlateBlue;
			this.label17.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label17.ForeColor = System.Drawing.Color.White;
			this.label17.Location = new System.Drawing.Point(168, 192);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(184, 16);
			this.label17.TabIndex = 41;
			this.label17.Text = "Opera Data Directory";
			this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// opera_data_directory_label
			// 
			this.opera_data_directory_label.BackColor = System.Drawing.Color.Transparent;
			this.opera_data_directory_label.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.opera_data_directory_label.Location = new System.Drawing.Point(16, 216);
			this.opera_data_directory_label.Name = "opera_data_directory_label";
			this.opera_data_directory_label.Size = new System.Drawing.Size(504, 16);
			this.opera_data_directory_label.TabIndex = 40;
			this.opera_data_directory_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// clean_opera_sites_checkbox
			// 
			this.clean_opera_sites_checkbox.BackColor = System.Drawing.Color.Transparent;
			this.clean_opera_sites_checkbox.Location = new System.Drawing.Point(24, 144);
			this.clean_opera_sites_checkbox.Name = "clean_opera_sites_checkbox";
			this.clean_opera_sites_checkbox.Size = new System.Drawing.Size(184, 16);
			this.clean_opera_sites_checkbox.TabIndex = 39;
			this.clean_opera_sites_checkbox.Text = "Clean Opera Visited Sites";
			this.clean_opera_sites_checkbox.CheckedChanged += new System.EventHandler(this.clean_opera_sites_checkbox_CheckedChanged);
			// 
			// label15
			// 
			this.label15.BackColor = System.Drawing.Color.DarkGray;
			this.label15.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label15.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label15.Location = new System.Drawing.Point(-16, 288);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(576, 8);
			this.label15.TabIndex = 38;
			// 
			// label12
			// 
			this.label12.BackColor = System.Drawing.Color.DarkSlateBlue;
			this.label12.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label12.ForeColor = System.Drawing.Color.White;
			this.label12.Location = new System.Drawing.Point(24, 24);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(192, 16);
			this.label12.TabIndex = 37;
			this.label12.Text = "Select Opera Options";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// clean_opera_checked_items_button
			// 
			this.clean_opera_checked_items_button.BackColor = System.Drawing.SystemColors.Control;
			this.clean_opera_checked_items_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.clean_opera_checked_items_button.Location = new System.Drawing.Point(176, 312);
			this.clean_opera_checked_items_button.Name = "clean_opera_checked_items_button";
			this.clean_opera_checked_items_button.Size = new System.Drawing.Size(168, 23);
			this.clean_opera_checked_items_button.TabIndex = 36;
			this.clean_opera_checked_items_button.Text = "Clean Checked Items";
			this.clean_opera_checked_items_button.Click += new System.EventHandler(this.clean_opera_checked_items_button_Click);
			// 
			// opera_windows_shutdown_checkbox
			// 
			this.opera_windows_shutdown_checkbox.BackColor = System.Drawing.Color.Transparent;
			this.opera_windows_shutdown_checkbox.Location = new System.Drawing.Point(312, 96);
			this.opera_windows_shutdown_checkbox.Name = "opera_windows_shutdown_checkbox";
			this.opera_windows_shutdown_checkbox.Size = new System.Drawing.Size(160, 16);
			this.opera_windows_shutdown_checkbox.TabIndex = 34;
			this.opera_windows_shutdown_checkbox.Text = "Windows Shutdown";
			this.opera_windows_shutdown_checkbox.CheckedChanged += new System.EventHandler(this.opera_windows_shutdown_checkbox_CheckedChanged);
			// 
			// opera_close_checkbox
			// 
			this.opera_close_checkbox.BackColor = System.Drawing.Color.Transparent;
			this.opera_close_checkbox.Location = new System.Drawing.Point(312, 64);
			this.opera_close_checkbox.Name = "opera_close_checkbox";
			this.opera_close_checkbox.Size = new System.Drawing.Size(160, 16);
			this.opera_close_checkbox.TabIndex = 33;
			this.opera_close_checkbox.Text = "Opera Browser Close";
			this.opera_close_checkbox.CheckedChanged += new System.EventHandler(this.opera_close_checkbox_CheckedChanged);
			// 
			// opera_windows_start_checkbox
			// 
			this.opera_windows_start_checkbox.BackColor = System.Drawing.Color.Transparent;
			this.opera_windows_start_checkbox.Location = new System.Drawing.Point(312, 48);
			this.opera_windows_start_checkbox.Name = "opera_windows_start_checkbox";
			this.opera_windows_start_checkbox.Size = new System.Drawing.Size(160, 16);
			this.opera_windows_start_checkbox.TabIndex = 32;
			this.opera_windows_start_checkbox.Text = "Windows Start";
			this.opera_windows_start_checkbox.CheckedChanged += new System.EventHandler(this.opera_windows_start_checkbox_CheckedChanged);
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.DarkSlateBlue;
			this.label5.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label5.ForeColor = System.Drawing.Color.White;
			this.label5.Location = new System.Drawing.Point(312, 24);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(160, 16);
			this.label5.TabIndex = 31;
			this.label5.Text = "Clean Opera Items at:";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// clean_opera_sessions_checkbox
			// 
			this.clean_opera_sessions_checkbox.BackColor = System.Drawing.Color.Transparent;
			this.clean_opera_sessions_checkbox.Location = new System.Drawing.Point(24, 112);
			this.clean_opera_sessions_checkbox.Name = "clean_opera_sessions_checkbox";
			this.clean_opera_sessions_checkbox.Size = new System.Drawing.Size(168, 16);
			this.clean_opera_sessions_checkbox.TabIndex = 6;
			this.clean_opera_sessions_checkbox.Text = "Clean Opera Sessions";
			this.clean_opera_sessions_checkbox.CheckedChanged += new System.EventHandler(this.clean_opera_sessions_checkbox_CheckedChanged);
			// 
			// clean_opera_download_history_checkbox
			// 
			this.clean_opera_download_history_checkbox.BackColor = System.Drawing.Color.Transparent;
			this.clean_opera_download_history_checkbox.Location = new System.Drawing.Point(24, 128);
			this.clean_opera_download_history_checkbox.Name = "clean_opera_download_history_checkbox";
			this.clean_opera_download_history_checkbox.Size = new System.Drawing.Size(216, 16);
			this.clean_opera_download_history_checkbox.TabIndex = 5;
			this.clean_opera_download_history_checkbox.Text = "Clean Opera Download History";
			this.clean_opera_download_history_checkbox.CheckedChanged += new System.EventHandler(this.clean_opera_download_history_checkbox_CheckedChanged);
			// 
			// clean_opera_typed_urls_checkbox
			// 
			this.clean_opera_typed_urls_checkbox.BackColor = System.Drawing.Color.Transparent;
			this.clean_opera_typed_urls_checkbox.Location = new System.Drawing.Point(24, 96);
			this.clean_opera_typed_urls_checkbox.Name = "clean_opera_typed_urls_checkbox";
			this.clean_opera_typed_urls_checkbox.Size = new System.Drawing.Size(184, 16);
			this.clean_opera_typed_urls_checkbox.TabIndex = 4;
			this.clean_opera_typed_urls_checkbox.Text = "Clean Opera Typed URLs";
			this.clean_opera_typed_urls_checkbox.CheckedChanged += new System.EventHandler(this.clean_opera_typed_urls_checkbox_CheckedChanged);
			// 
			// clean_opera_cookies_checkbox
			// 
			this.clean_opera_cookies_checkbox.BackColor = System.Drawing.Color.Transparent;
			this.clean_opera_cookies_checkbox.Location = new System.Drawing.Point(24, 80);
			this.clean_opera_cookies_checkbox.Name = "clean_opera_cookies_checkbox";
			this.clean_opera_cookies_checkbox.Size = new System.Drawing.Size(144, 16);
			this.clean_opera_cookies_checkbox.TabIndex = 3;
			this.clean_opera_cookies_checkbox.Text = "Clean Opera Cookies";
			this.clean_opera_cookies_checkbox.CheckedChanged += new System.EventHandler(this.clean_opera_cookies_checkbox_CheckedChanged);
			// 
			// clean_opera_history_checkbox
			// 
			this.clean_opera_history_checkbox.BackColor = System.Drawing.Color.Transparent;
			this.clean_opera_history_checkbox.Location = new System.Drawing.Point(24, 64);
			this.clean_opera_history_checkbox.Name = "clean_opera_history_checkbox";
			this.clean_opera_history_checkbox.Size = new System.Drawing.Size(144, 16);
			this.clean_opera_history_checkbox.TabIndex = 2;
			this.clean_opera_history_checkbox.Text = "Clean Opera History";
			this.clean_opera_history_checkbox.CheckedChanged += new System.EventHandler(this.clean_opera_history_checkbox_CheckedChanged);
			// 
			// clean_opera_cache_checkbox
			// 
			this.clean_opera_cache_checkbox.BackColor = System.Drawing.Color.Transparent;
			this.clean_opera_cache_checkbox.Location = new System.Drawing.Point(24, 48);
			this.clean_opera_cache_checkbox.Name = "clean_opera_cache_checkbox";
			this.clean_opera_cache_checkbox.Size = new System.Drawing.Size(144, 16);
			this.clean_opera_cache_checkbox.TabIndex = 1;
			this.clean_opera_cache_checkbox.Text = "Clean Opera Cache";
			this.clean_opera_cache_checkbox.CheckedChanged += new System.EventHandler(this.clean_opera_cache_checkbox_CheckedChanged);
			// 
			// WindowsPage
			// 
			this.WindowsPage.BackColor = System.Drawing.Color.WhiteSmoke;
			this.WindowsPage.Controls.Add(this.ms_outlook_checkbox);
			this.WindowsPage.Controls.Add(this.label20);
			this.WindowsPage.Controls.Add(this.windows_app_start_checkbox);
			this.WindowsPage.Controls.Add(this.windows_app_shutdown_checkbox);
			this.WindowsPage.Controls.Add(this.windows_app_close_checkbox);
			this.WindowsPage.Controls.Add(this.label19);
			this.WindowsPage.Controls.Add(this.windows_start_checkbox);
			this.WindowsPage.Controls.Add(this.windows_shutdown_checkbox);
			this.WindowsPage.Controls.Add(this.windows_close_checkbox);
			this.WindowsPage.Controls.Add(this.ms_project_checkbox);
			this.WindowsPage.Controls.Add(this.ms_powerpoint_checkbox);
			this.WindowsPage.Controls.Add(this.ms_access_checkbox);
			this.WindowsPage.Controls.Add(this.ms_excel_checkbox);
			this.WindowsPage.Controls.Add(this.ms_word_checkbox);
			this.WindowsPage.Controls.Add(this.clean_root_temp_checkbox);
			this.WindowsPage.Controls.Add(this.clean_windows_temp_checkbox);
			this.WindowsPage.Controls.Add(this.label13);
			this.WindowsPage.Controls.Add(this.clear_clipboard_checkbox);
			this.WindowsPage.Controls.Add(this.clean_word_pad_checkbox);
			this.WindowsPage.Controls.Add(this.clean_media_player_checkbox);
			this.WindowsPage.Controls.Add(this.label11);
			this.WindowsPage.Controls.Add(this.deselect_windows_button);
			this.WindowsPage.Controls.Add(this.select_windows_button);
			this.WindowsPage.Controls.Add(this.label10);
			this.WindowsPage.Controls.Add(this.clean_MRU_checkbox);
			this.WindowsPage.Controls.Add(this.windows_clean_button);
			this.WindowsPage.Controls.Add(this.empty_recycle_checkbox);
			this.WindowsPage.Controls.Add(this.clean_temp_checkbox);
			this.WindowsPage.Controls.Add(this.clean_search_checkbox);
			this.WindowsPage.Controls.Add(this.clean_run_checkbox);
			this.WindowsPage.Controls.Add(this.clean_recent_checkbox);
			this.WindowsPage.Location = new System.Drawing.Point(4, 22);
			this.WindowsPage.Name = "WindowsPage";
			this.WindowsPage.Size = new System.Drawing.Size(536, 358);
			this.WindowsPage.TabIndex = 2;
			this.WindowsPage.Text = "Windows";
			// 
			// label20
			// 
			this.label20.BackColor = System.Drawing.Color.DarkSlateBlue;
			this.label20.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label20.ForeColor = System.Drawing.Color.White;
			this.label20.Location = new System.Drawing.Point(296, 200);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(200, 16);
			this.label20.TabIndex = 34;
			this.label20.Text = "Clean Windows Apps at:";
			this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// windows_app_start_checkbox
			// 
			this.windows_app_start_checkbox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.windows_app_start_checkbox.Location = new System.Drawing.Point(320, 224);
			this.windows_app_start_checkbox.Name = "windows_app_start_checkbox";
			this.windows_app_start_checkbox.Size = new System.Drawing.Size(160, 16);
			this.windows_app_start_checkbox.TabIndex = 33;
			this.windows_app_start_checkbox.Text = "Windows Startup";
			this.windows_app_start_checkbox.CheckedChanged += new System.EventHandler(this.windows_app_start_checkbox_CheckedChanged);
			// 
			// windows_app_shutdown_checkbox
			// 
			this.windows_app_shutdown_checkbox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.windows_app_shutdown_checkbox.Location = new System.Drawing.Point(320, 240);
			this.windows_app_shutdown_checkbox.Name = "windows_app_shutdown_checkbox";
			this.windows_app_shutdown_checkbox.Size = new System.Drawing.Size(160, 16);
			this.windows_app_shutdown_checkbox.TabIndex = 32;
			this.windows_app_shutdown_checkbox.Text = "Windows Shutdown";
			this.windows_app_shutdown_checkbox.CheckedChanged += new System.EventHandler(this.windows_app_shutdown_checkbox_CheckedChanged);
			// 
			// windows_app_close_checkbox
			// 
			this.windows_app_close_checkbox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.windows_app_close_checkbox.Location = new System.Drawing.Point(320, 256);
			this.windows_app_close_checkbox.Name = "windows_app_close_checkbox";
			this.windows_app_close_checkbox.Size = new System.Drawing.Size(176, 16);
			this.windows_app_close_checkbox.TabIndex = 31;
			this.windows_app_close_checkbox.Text = "Browser Close";
			this.windows_app_close_checkbox.CheckedChanged += new System.EventHandler(this.windows_app_close_checkbox_CheckedChanged);
			// 
			// label19
			// 
			this.label19.BackColor = System.Drawing.Color.DarkSlateBlue;
			this.label19.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label19.ForeColor = System.Drawing.Color.White;
			this.label19.Location = new System.Drawing.Point(24, 200);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(200, 16);
			this.label19.TabIndex = 30;
			this.label19.Text = "Clean Windows items at:";
			this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// windows_start_checkbox
			// 
			this.windows_start_checkbox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.windows_start_checkbox.Location = new System.Drawing.Point(48, 224);
			this.windows_start_checkbox.Name = "windows_start_checkbox";
			this.windows_start_checkbox.Size = new System.Drawing.Size(160, 16);
			this.windows_start_checkbox.TabIndex = 29;
			this.windows_start_checkbox.Text = "Windows Startup";
			this.windows_start_checkbox.CheckedChanged += new System.EventHandler(this.windows_start_checkbox_CheckedChanged);
			// 
			// windows_shutdown_checkbox
			// 
			this.windows_shutdown_checkbox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.windows_shutdown_checkbox.Location = new System.Drawing.Point(48, 240);
			this.windows_shutdown_checkbox.Name = "windows_shutdown_checkbox";
			this.windows_shutdown_checkbox.Size = new System.Drawing.Size(160, 16);
			this.windows_shutdown_checkbox.TabIndex = 28;
			this.windows_shutdown_checkbox.Text = "Windows Shutdown";
			this.windows_shutdown_checkbox.CheckedChanged += new System.EventHandler(this.windows_shutdown_checkbox_CheckedChanged);
			// 
			// windows_close_checkbox
			// 
			this.windows_close_checkbox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.windows_close_checkbox.Location = new System.Drawing.Point(48, 256);
			this.windows_close_checkbox.Name = "windows_close_checkbox";
			this.windows_close_checkbox.Size = new System.Drawing.Size(176, 16);
			this.windows_close_checkbox.TabIndex = 27;
			this.windows_close_checkbox.Text = "Browser Close";
			this.windows_close_checkbox.CheckedChanged += new System.EventHandler(this.windows_close_checkbox_CheckedChanged);
			// 
			// ms_project_checkbox
			// 
			this.ms_project_checkbox.BackColor = System.Drawing.Color.Transparent;
			this.ms_project_checkbox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ms_project_checkbox.Location = new System.Drawing.Point(296, 136);
			this.ms_project_checkbox.Name = "ms_project_checkbox";
			this.ms_project_checkbox.Size = new System.Drawing.Size(152, 16);
			this.ms_project_checkbox.TabIndex = 25;
			this.ms_project_checkbox.Text = "Microsoft Project";
			this.ms_project_checkbox.CheckedChanged += new System.EventHandler(this.ms_project_checkbox_CheckedChanged);
			// 
			// ms_powerpoint_checkbox
			// 
			this.ms_powerpoint_checkbox.BackColor = System.Drawing.Color.Transparent;
			this.ms_powerpoint_checkbox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ms_powerpoint_checkbox.Location = new System.Drawing.Point(296, 120);
			this.ms_powerpoint_checkbox.Name = "ms_powerpoint_checkbox";
			this.ms_powerpoint_checkbox.Size = new System.Drawing.Size(152, 16);
			this.ms_powerpoint_checkbox.TabIndex = 24;
			this.ms_powerpoint_checkbox.Text = "Microsoft Powerpoint";
			this.ms_powerpoint_checkbox.CheckedChanged += new System.EventHandler(this.ms_powerpoint_checkbox_CheckedChanged);
			// 
			// ms_access_checkbox
			// 
			this.ms_access_checkbox.BackColor = System.Drawing.Color.Transparent;
			this.ms_access_checkbox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ms_access_checkbox.Location = new System.Drawing.Point(296, 104);
			this.ms_access_checkbox.Name = "ms_access_checkbox";
			this.ms_access_checkbox.Size = new System.Drawing.Size(152, 16);
			this.ms_access_checkbox.TabIndex = 23;
			this.ms_access_checkbox.Text = "Microsoft Access";
			this.ms_access_checkbox.CheckedChanged += new System.EventHandler(this.ms_access_checkbox_CheckedChanged);
			// 
			// ms_excel_checkbox
			// 
			this.ms_excel_checkbox.BackColor = System.Drawing.Color.Transparent;
			this.ms_excel_checkbox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ms_excel_checkbox.Location = new System.Drawing.Point(296, 88);
			this.ms_excel_checkbox.Name = "ms_excel_checkbox";
			this.ms_excel_checkbox.Size = new System.Drawing.Size(152, 16);
			this.ms_excel_checkbox.TabIndex = 22;
			this.ms_excel_checkbox.Text = "Microsoft Excel";
			this.ms_excel_checkbox.CheckedChanged += new System.EventHandler(this.ms_excel_checkbox_CheckedChanged);
			// 
			// ms_word_checkbox
			// 
			this.ms_word_checkbox.BackColor = System.Drawing.Color.Transparent;
			this.ms_word_checkbox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ms_word_checkbox.Location = new System.Drawing.Point(296, 72);
			this.ms_word_checkbox.Name = "ms_word_checkbox";
			this.ms_word_checkbox.Size = new System.Drawing.Size(152, 16);
			this.ms_word_checkbox.TabIndex = 21;
			this.ms_word_checkbox.Text = "Microsoft Word";
			this.ms_word_checkbox.CheckedChanged += new System.EventHandler(this.ms_word_checkbox_CheckedChanged);
			// 
			// clean_root_temp_checkbox
			// 
			this.clean_root_temp_checkbox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.clean_root_temp_checkbox.Location = new System.Drawing.Point(24, 120);
			this.clean_root_temp_checkbox.Name = "clean_root_temp_checkbox";
			this.clean_root_temp_checkbox.Size = new System.Drawing.Size(240, 16);
			this.clean_root_temp_checkbox.TabIndex = 20;
			this.clean_root_temp_checkbox.CheckedChanged += new System.EventHandler(this.clean_root_temp_checkbox_CheckedChanged);
			// 
			// clean_windows_temp_checkbox
			// 
			this.clean_windows_temp_checkbox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.clean_windows_temp_checkbox.Location = new System.Drawing.Point(24, 104);
			this.clean_windows_temp_checkbox.Name = "clean_windows_temp_checkbox";
			this.clean_windows_temp_checkbox.Size = new System.Drawing.Size(240, 16);
			this.clean_windows_temp_checkbox.TabIndex = 19;
			this.clean_windows_temp_checkbox.CheckedChanged += new System.EventHandler(this.clean_windows_temp_checkbox_CheckedChanged);
			// 
			// label13
			// 
			this.label13.BackColor = System.Drawing.Color.DarkGray;
			this.label13.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label13.Location = new System.Drawing.Point(0, 288);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(576, 8);
			this.label13.TabIndex = 18;
			// 
			// clear_clipboard_checkbox
			// 
			this.clear_clipboard_checkbox.BackColor = System.Drawing.Color.Transparent;
			this.clear_clipboard_checkbox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.clear_clipboard_checkbox.Location = new System.Drawing.Point(24, 168);
			this.clear_clipboard_checkbox.Name = "clear_clipboard_checkbox";
			this.clear_clipboard_checkbox.Size = new System.Drawing.Size(152, 16);
			this.clear_clipboard_checkbox.TabIndex = 9;
			this.clear_clipboard_checkbox.Text = "Clear Clipboard";
			this.clear_clipboard_checkbox.CheckedChanged += new System.EventHandler(this.clear_clipboard_checkbox_CheckedChanged);
			// 
			// clean_word_pad_checkbox
			// 
			this.clean_word_pad_checkbox.BackColor = System.Drawing.Color.Transparent;
			this.clean_word_pad_checkbox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.clean_word_pad_checkbox.Location = new System.Drawing.Point(296, 56);
			this.clean_word_pad_checkbox.Name = "clean_word_pad_checkbox";
			this.clean_word_pad_checkbox.Size = new System.Drawing.Size(152, 16);
			this.clean_word_pad_checkbox.TabIndex = 11;
			this.clean_word_pad_checkbox.Text = "Windows Word Pad";
			this.clean_word_pad_checkbox.CheckedChanged += new System.EventHandler(this.clean_word_pad_checkbox_CheckedChanged);
			// 
			// clean_media_player_checkbox
			// 
			this.clean_media_player_checkbox.BackColor = System.Drawing.Color.Transparent;
			this.clean_media_player_checkbox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.clean_media_player_checkbox.Location = new System.Drawing.Point(296, 40);
			this.clean_media_player_checkbox.Name = "clean_media_player_checkbox";
			this.clean_media_player_checkbox.Size = new System.Drawing.Size(160, 16);
			this.clean_media_player_checkbox.TabIndex = 10;
			this.clean_media_player_checkbox.Text = "Windows Media Player";
			this.clean_media_player_checkbox.CheckedChanged += new System.EventHandler(this.clean_media_player_checkbox_CheckedChanged);
			// 
			// label11
			// 
			this.label11.BackColor = System.Drawing.Color.DarkSlateBlue;
			this.label11.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label11.ForeColor = System.Drawing.Color.White;
			this.label11.Location = new System.Drawing.Point(296, 16);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(192, 16);
			this.label11.TabIndex = 14;
			this.label11.Text = "Windows Applications";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// deselect_windows_button
			// 
			this.deselect_windows_button.BackColor = System.Drawing.SystemColors.Control;
			this.deselect_windows_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.deselect_windows_button.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.deselect_windows_button.Location = new System.Drawing.Point(128, 312);
			this.deselect_windows_button.Name = "deselect_windows_button";
			this.deselect_windows_button.Size = new System.Drawing.Size(88, 23);
			this.deselect_windows_button.TabIndex = 1;
			this.deselect_windows_button.Text = "Deselect All";
			this.deselect_windows_button.Click += new System.EventHandler(this.deselect_windows_button_Click);
			// 
			// select_windows_button
			// 
			this.select_windows_button.BackColor = System.Drawing.SystemColors.Control;
			this.select_windows_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.select_windows_button.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.select_windows_button.Location = new System.Drawing.Point(24, 312);
			this.select_windows_button.Name = "select_windows_button";
			this.select_windows_button.Size = new System.Drawing.Size(88, 23);
			this.select_windows_button.TabIndex = 0;
			this.select_windows_button.Text = "Select All";
			this.select_windows_button.Click += new System.EventHandler(this.select_windows_button_Click);
			// 
			// label10
			// 
			this.label10.BackColor = System.Drawing.Color.DarkSlateBlue;
			this.label10.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label10.ForeColor = System.Drawing.Color.White;
			this.label10.Location = new System.Drawing.Point(24, 16);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(200, 16);
			this.label10.TabIndex = 10;
			this.label10.Text = "Windows Selection";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// clean_MRU_checkbox
			// 
			this.clean_MRU_checkbox.BackColor = System.Drawing.Color.Transparent;
			this.clean_MRU_checkbox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.clean_MRU_checkbox.Location = new System.Drawing.Point(24, 136);
			this.clean_MRU_checkbox.Name = "clean_MRU_checkbox";
			this.clean_MRU_checkbox.Size = new System.Drawing.Size(192, 16);
			this.clean_MRU_checkbox.TabIndex = 7;
			this.clean_MRU_checkbox.Text = "Clean MRU Registry Entries";
			this.clean_MRU_checkbox.CheckedChanged += new System.EventHandler(this.clean_MRU_checkbox_CheckedChanged);
			// 
			// windows_clean_button
			// 
			this.windows_clean_button.BackColor = System.Drawing.SystemColors.Control;
			this.windows_clean_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.windows_clean_button.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.windows_clean_button.Location = new System.Drawing.Point(296, 312);
			this.windows_clean_button.Name = "windows_clean_button";
			this.windows_clean_button.Size = new System.Drawing.Size(208, 23);
			this.windows_clean_button.TabIndex = 2;
			this.windows_clean_button.Text = "Clean all checked Windows items   ";
			this.windows_clean_button.Click += new System.EventHandler(this.windows_clean_button_Click);
			// 
			// empty_recycle_checkbox
			// 
			this.empty_recycle_checkbox.BackColor = System.Drawing.Color.Transparent;
			this.empty_recycle_checkbox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.empty_recycle_checkbox.Location = new System.Drawing.Point(24, 152);
			this.empty_recycle_checkbox.Name = "empty_recycle_checkbox";
			this.empty_recycle_checkbox.Size = new System.Drawing.Size(160, 16);
			this.empty_recycle_checkbox.TabIndex = 8;
			this.empty_recycle_checkbox.Text = "Empty Recycle Bins";
			this.empty_recycle_checkbox.CheckedChanged += new System.EventHandler(this.empty_recycle_checkbox_CheckedChanged);
			// 
			// clean_temp_checkbox
			// 
			this.clean_temp_checkbox.BackColor = System.Drawing.Color.Transparent;
			this.clean_temp_checkbox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.clean_temp_checkbox.Location = new System.Drawing.Point(24, 88);
			this.clean_temp_checkbox.Name = "clean_temp_checkbox";
			this.clean_temp_checkbox.Size = new System.Drawing.Size(192, 16);
			this.clean_temp_checkbox.TabIndex = 6;
			this.clean_temp_checkbox.Text = "Clean User Temp Directory";
			this.clean_temp_checkbox.CheckedChanged += new System.EventHandler(this.clean_temp_checkbox_CheckedChanged);
			// 
			// clean_search_checkbox
			// 
			this.clean_search_checkbox.BackColor = System.Drawing.Color.Transparent;
			this.clean_search_checkbox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.clean_search_checkbox.Location = new System.Drawing.Point(24, 72);
			this.clean_search_checkbox.Name = "clean_search_checkbox";
			this.clean_search_checkbox.Size = new System.Drawing.Size(152, 16);
			this.clean_search_checkbox.TabIndex = 5;
			this.clean_search_checkbox.Text = "Clean Search History";
			this.clean_search_checkbox.CheckedChanged += new System.EventHandler(this.clean_search_checkbox_CheckedChanged);
			// 
			// clean_run_checkbox
			// 
			this.clean_run_checkbox.BackColor = System.Drawing.Color.Transparent;
			this.clean_run_checkbox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.clean_run_checkbox.Location = new System.Drawing.Point(24, 56);
			this.clean_run_checkbox.Name = "clean_run_checkbox";
			this.clean_run_checkbox.Size = new System.Drawing.Size(168, 16);
			this.clean_run_checkbox.TabIndex = 4;
			this.clean_run_checkbox.Text = "Clean Start Run History";
			this.clean_run_checkbox.CheckedChanged += new System.EventHandler(this.clean_run_checkbox_CheckedChanged);
			// 
			// clean_recent_checkbox
			// 
			this.clean_recent_checkbox.BackColor = System.Drawing.Color.Transparent;
			this.clean_recent_checkbox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.clean_recent_checkbox.Location = new System.Drawing.Point(24, 40);
			this.clean_recent_checkbox.Name = "clean_recent_checkbox";
			this.clean_recent_checkbox.Size = new System.Drawing.Size(208, 16);
			this.clean_recent_checkbox.TabIndex = 3;
			this.clean_recent_checkbox.Text = "Clean My Recent Documents";
			this.clean_recent_checkbox.CheckedChanged += new System.EventHandler(this.clean_recent_checkbox_CheckedChanged);
			// 
			// AdditivesPage
			// 
			this.AdditivesPage.BackColor = System.Drawing.Color.WhiteSmoke;
			this.AdditivesPage.Controls.Add(this.progress_textbox);
			this.AdditivesPage.Controls.Add(this.label14);
			this.AdditivesPage.Controls.Add(this.run_additives_checkbox);
			this.AdditivesPage.Controls.Add(this.additives_clean_button);
			this.AdditivesPage.Controls.Add(this.edit_button);
			this.AdditivesPage.Controls.Add(this.delete_button);
			this.AdditivesPage.Controls.Add(this.new_button);
			this.AdditivesPage.Controls.Add(this.additives_checkedlistbox);
			this.AdditivesPage.Location = new System.Drawing.Point(4, 22);
			this.AdditivesPage.Name = "AdditivesPage";
			this.AdditivesPage.Size = new System.Drawing.Size(536, 358);
			this.AdditivesPage.TabIndex = 3;
			this.AdditivesPage.Text = "Additives";
			// 
			// progress_textbox
			// 
			this.progress_textbox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.progress_textbox.Location = new System.Drawing.Point(24, 240);
			this.progress_textbox.Name = "progress_textbox";
			this.progress_textbox.Size = new System.Drawing.Size(368, 21);
			this.progress_textbox.TabIndex = 6;
			this.progress_textbox.Text = "";
			this.progress_textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label14
			// 
			this.label14.BackColor = System.Drawing.Color.DarkGray;
			this.label14.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label14.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label14.Location = new System.Drawing.Point(0, 280);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(552, 8);
			this.label14.TabIndex = 19;
			// 
			// run_additives_checkbox
			// 
			this.run_additives_checkbox.BackColor = System.Drawing.Color.Transparent;
			this.run_additives_checkbox.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.run_additives_checkbox.Location = new System.Drawing.Point(24, 312);
			this.run_additives_checkbox.Name = "run_additives_checkbox";
			this.run_additives_checkbox.Size = new System.Drawing.Size(208, 16);
			this.run_additives_checkbox.TabIndex = 4;
			this.run_additives_checkbox.Text = "Run Additives During Clean";
			this.run_additives_checkbox.CheckedChanged += new System.EventHandler(this.run_additives_checkbox_CheckedChanged_1);
			// 
			// additives_clean_button
			// 
			this.additives_clean_button.BackColor = System.Drawing.SystemColors.Control;
			this.additives_clean_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.additives_clean_button.Location = new System.Drawing.Point(296, 312);
			this.additives_clean_button.Name = "additives_clean_button";
			this.additives_clean_button.Size = new System.Drawing.Size(200, 23);
			this.additives_clean_button.TabIndex = 5;
			this.additives_clean_button.Text = "Clean Checked Additives";
			this.additives_clean_button.Click += new System.EventHandler(this.additives_clean_button_Click);
			// 
			// edit_button
			// 
			this.edit_button.BackColor = System.Drawing.SystemColors.Control;
			this.edit_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.edit_button.Location = new System.Drawing.Point(424, 72);
			this.edit_button.Name = "edit_button";
			this.edit_button.TabIndex = 2;
			this.edit_button.Text = "Edit";
			this.edit_button.Click += new System.EventHandler(this.edit_button_Click);
			// 
			// delete_button
			// 
			this.delete_button.BackColor = System.Drawing.SystemColors.Control;
			this.delete_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.delete_button.Location = new System.Drawing.Point(424, 112);
			this.delete_button.Name = "delete_button";
			this.delete_button.TabIndex = 3;
			this.delete_button.Text = "Delete";
			this.delete_button.Click += new System.EventHandler(this.delete_button_Click);
			// 
			// new_button
			// 
			this.new_button.BackColor = System.Drawing.SystemColors.Control;
			this.new_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.new_button.Location = new System.Drawing.Point(424, 32);
			this.new_button.Name = "new_button";
			this.new_button.TabIndex = 0;
			this.new_button.Text = "New";
			this.new_button.Click += new System.EventHandler(this.new_button_Click);
			// 
			// additives_checkedlistbox
			// 
			this.additives_checkedlistbox.BackColor = System.Drawing.Color.White;
			this.additives_checkedlistbox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.additives_checkedlistbox.Location = new System.Drawing.Point(24, 16);
			this.additives_checkedlistbox.Name = "additives_checkedlistbox";
			this.additives_checkedlistbox.Size = new System.Drawing.Size(368, 212);
			this.additives_checkedlistbox.TabIndex = 1;
			this.additives_checkedlistbox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.additives_checkedlistbox_ItemCheck);
			// 
			// OptionsPage
			// 
			this.OptionsPage.BackColor = System.Drawing.Color.WhiteSmoke;
			this.OptionsPage.Controls.Add(this.groupBox5);
			this.OptionsPage.Controls.Add(this.groupBox3);
			this.OptionsPage.Controls.Add(this.groupBox2);
			this.OptionsPage.Controls.Add(this.groupBox1);
			this.OptionsPage.Location = new System.Drawing.Point(4, 22);
			this.OptionsPage.Name = "OptionsPage";
			this.OptionsPage.Size = new System.Drawing.Size(536, 358);
			this.OptionsPage.TabIndex = 4;
			this.OptionsPage.Text = "Options ";
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.label21);
			this.groupBox5.Controls.Add(this.number_of_wipes_numericupdown);
			this.groupBox5.Controls.Add(this.do_not_delete_files_checkbox);
			this.groupBox5.Controls.Add(this.gutmann_radiobutton);
			this.groupBox5.Controls.Add(this.dod_radiobutton);
			this.groupBox5.Controls.Add(this.specific_number_radiobutton);
			this.groupBox5.Controls.Add(this.secure_wiping_checkbox);
			this.groupBox5.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox5.ForeColor = System.Drawing.Color.DarkBlue;
			this.groupBox5.Location = new System.Drawing.Point(272, 184);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(248, 144);
			this.groupBox5.TabIndex = 21;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Secure Cleaning Options";
			// 
			// label21
			// 
			this.label21.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label21.ForeColor = System.Drawing.Color.Black;
			this.label21.Location = new System.Drawing.Point(16, 104);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(176, 16);
			this.label21.TabIndex = 31;
			this.label21.Text = "Number of wiping runs (1-35)";
			this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// number_of_wipes_numericupdown
			// 
			this.number_of_wipes_numericupdown.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.number_of_wipes_numericupdown.Location = new System.Drawing.Point(200, 104);
			this.number_of_wipes_numericupdown.Maximum = new System.Decimal(new int[] {
																						  35,
																						  0,
																						  0,
																						  0});
			this.number_of_wipes_numericupdown.Minimum = new System.Decimal(new int[] {
																					   1,
																					   0,
																					   0,
																					   0});
			this.number_of_wipes_numericupdown.Name = "number_of_wipes_numericupdown";
			this.number_of_wipes_numericupdown.Size = new System.Drawing.Size(40, 20);
			this.number_of_wipes_numericupdown.TabIndex = 30;
			this.number_of_wipes_numericupdown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.number_of_wipes_numericupdown.Value = new System.Decimal(new int[] {
																						1,
																						0,
																						0,
																						0});
			this.number_of_wipes_numericupdown.ValueChanged += new System.EventHandler(this.number_of_wipes_numericupdown_ValueChanged);
			// 
			// do_not_delete_files_checkbox
			// 
			this.do_not_delete_files_checkbox.BackColor = System.Drawing.Color.Transparent;
			this.do_not_delete_files_checkbox.Enabled = false;
			this.do_not_delete_files_checkbox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.do_not_delete_files_checkbox.ForeColor = System.Drawing.Color.Black;
			this.do_not_delete_files_checkbox.Location = new System.Drawing.Point(184, 16);
			this.do_not_delete_files_checkbox.Name = "do_not_delete_files_checkbox";
			this.do_not_delete_files_checkbox.Size = new System.Drawing.Size(64, 48);
			this.do_not_delete_files_checkbox.TabIndex = 29;
			this.do_not_delete_files_checkbox.Text = "Do not delete files";
			this.do_not_delete_files_checkbox.Visible = false;
			this.do_not_delete_files_checkbox.CheckedChanged += new System.EventHandler(this.do_not_delete_files_checkbox_CheckedChanged);
			// 
			// gutmann_radiobutton
			// 
			this.gutmann_radiobutton.BackColor = System.Drawing.Color.Transparent;
			this.gutmann_radiobutton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.gutmann_radiobutton.ForeColor = System.Drawing.Color.Black;
			this.gutmann_radiobutton.Location = new System.Drawing.Point(32, 72);
			this.gutmann_radiobutton.Name = "gutmann_radiobutton";
			this.gutmann_radiobutton.Size = new System.Drawing.Size(184, 16);
			this.gutmann_radiobutton.TabIndex = 28;
			this.gutmann_radiobutton.Text = "Gutmann (35 pass)";
			this.gutmann_radiobutton.CheckedChanged += new System.EventHandler(this.gutmann_radiobutton_CheckedChanged);
			// 
			// dod_radiobutton
			// 
			this.dod_radiobutton.BackColor = System.Drawing.Color.Transparent;
			this.dod_radiobutton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dod_radiobutton.ForeColor = System.Drawing.Color.Black;
			this.dod_radiobutton.Location = new System.Drawing.Point(32, 56);
			this.dod_radiobutton.Name = "dod_radiobutton";
			this.dod_radiobutton.Size = new System.Drawing.Size(200, 16);
			this.dod_radiobutton.TabIndex = 27;
			this.dod_radiobutton.Text = "DoD 5220.22-M (3 pass)";
			this.dod_radiobutton.CheckedChanged += new System.EventHandler(this.dod_radiobutton_CheckedChanged);
			// 
			// specific_number_radiobutton
			// 
			this.specific_number_radiobutton.BackColor = System.Drawing.Color.Transparent;
			this.specific_number_radiobutton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.specific_number_radiobutton.ForeColor = System.Drawing.Color.Black;
			this.specific_number_radiobutton.Location = new System.Drawing.Point(32, 40);
			this.specific_number_radiobutton.Name = "specific_number_radiobutton";
			this.specific_number_radiobutton.Size = new System.Drawing.Size(192, 20);
			this.specific_number_radiobutton.TabIndex = 25;
			this.specific_number_radiobutton.Text = "Single Pass (random bytes)";
			this.specific_number_radiobutton.CheckedChanged += new System.EventHandler(this.specific_number_radiobutton_CheckedChanged);
			// 
			// secure_wiping_checkbox
			// 
			this.secure_wiping_checkbox.BackColor = System.Drawing.Color.Transparent;
			this.secure_wiping_checkbox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.secure_wiping_checkbox.ForeColor = System.Drawing.Color.Black;
			this.secure_wiping_checkbox.Location = new System.Drawing.Point(16, 24);
			this.secure_wiping_checkbox.Name = "secure_wiping_checkbox";
			this.secure_wiping_checkbox.Size = new System.Drawing.Size(168, 16);
			this.secure_wiping_checkbox.TabIndex = 24;
			this.secure_wiping_checkbox.Text = "Use secure cleaning";
			this.secure_wiping_checkbox.CheckedChanged += new System.EventHandler(this.secure_wiping_checkbox_CheckedChanged);
			// 
			// groupBox3
			// 
			this.groupBox3.BackColor = System.Drawing.Color.Transparent;
			this.groupBox3.Controls.Add(this.grey_scheme_radiobutton);
			this.groupBox3.Controls.Add(this.green_scheme_radiobutton);
			this.groupBox3.Controls.Add(this.blue_scheme_radiobutton);
			this.groupBox3.Controls.Add(this.cleancache_scheme_radiobutton);
			this.groupBox3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox3.ForeColor = System.Drawing.Color.DarkBlue;
			this.groupBox3.Location = new System.Drawing.Point(272, 8);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(248, 168);
			this.groupBox3.TabIndex = 19;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Appearance Options";
			// 
			// grey_scheme_radiobutton
			// 
			this.grey_scheme_radiobutton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.grey_scheme_radiobutton.ForeColor = System.Drawing.Color.Black;
			this.grey_scheme_radiobutton.Location = new System.Drawing.Point(24, 96);
			this.grey_scheme_radiobutton.Name = "grey_scheme_radiobutton";
			this.grey_scheme_radiobutton.Size = new System.Drawing.Size(104, 16);
			this.grey_scheme_radiobutton.TabIndex = 14;
			this.grey_scheme_radiobutton.Text = "Gray/White";
			this.grey_scheme_radiobutton.CheckedChanged += new System.EventHandler(this.grey_scheme_radiobutton_CheckedChanged_1);
			// 
			// green_scheme_radiobutton
			// 
			this.green_scheme_radiobutton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.green_scheme_radiobutton.ForeColor = System.Drawing.Color.Black;
			this.green_scheme_radiobutton.Location = new System.Drawing.Point(24, 72);
			this.green_scheme_radiobutton.Name = "green_scheme_radiobutton";
			this.green_scheme_radiobutton.Size = new System.Drawing.Size(136, 16);
			this.green_scheme_radiobutton.TabIndex = 13;
			this.green_scheme_radiobutton.Text = "Green/White/Gray";
			this.green_scheme_radiobutton.CheckedChanged += new System.EventHandler(this.green_scheme_radiobutton_CheckedChanged);
			// 
			// blue_scheme_radiobutton
			// 
			this.blue_scheme_radiobutton.BackColor = System.Drawing.Color.Transparent;
			this.blue_scheme_radiobutton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.blue_scheme_radiobutton.ForeColor = System.Drawing.Color.Black;
			this.blue_scheme_radiobutton.Location = new System.Drawing.Point(24, 48);
			this.blue_scheme_radiobutton.Name = "blue_scheme_radiobutton";
			this.blue_scheme_radiobutton.Size = new System.Drawing.Size(128, 16);
			this.blue_scheme_radiobutton.TabIndex = 12;
			this.blue_scheme_radiobutton.Text = "Blue/White/Gray";
			this.blue_scheme_radiobutton.CheckedChanged += new System.EventHandler(this.blue_scheme_radiobutton_CheckedChanged_1);
			// 
			// cleancache_scheme_radiobutton
			// 
			this.cleancache_scheme_radiobutton.BackColor = System.Drawing.Color.Transparent;
			this.cleancache_scheme_radiobutton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cleancache_scheme_radiobutton.ForeColor = System.Drawing.Color.Black;
			this.cleancache_scheme_radiobutton.Location = new System.Drawing.Point(24, 24);
			this.cleancache_scheme_radiobutton.Name = "cleancache_scheme_radiobutton";
			this.cleancache_scheme_radiobutton.Size = new System.Drawing.Size(160, 16);
			this.cleancache_scheme_radiobutton.TabIndex = 11;
			this.cleancache_scheme_radiobutton.Text = "Original CleanMOCache";
			this.cleancache_scheme_radiobutton.CheckedChanged += new System.EventHandler(this.cleancache_scheme_radiobutton_CheckedChanged_1);
			// 
			// groupBox2
			// 
			this.groupBox2.BackColor = System.Drawing.Color.Transparent;
			this.groupBox2.Controls.Add(this.stealth_letter_combobox);
			this.groupBox2.Controls.Add(this.label26);
			this.groupBox2.Controls.Add(this.label25);
			this.groupBox2.Controls.Add(this.label24);
			this.groupBox2.Controls.Add(this.label23);
			this.groupBox2.Controls.Add(this.label22);
			this.groupBox2.Controls.Add(this.stealth_mode_checkbox);
			this.groupBox2.Controls.Add(this.create_logs_checkbox);
			this.groupBox2.Controls.Add(this.show_splash_checkbox);
			this.groupBox2.Controls.Add(this.minimize_to_tray_at_startup_checkbox);
			this.groupBox2.Controls.Add(this.hide_to_tray_checkbox);
			this.groupBox2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox2.ForeColor = System.Drawing.Color.DarkBlue;
			this.groupBox2.Location = new System.Drawing.Point(16, 8);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(248, 168);
			this.groupBox2.TabIndex = 18;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Program Options";
			// 
			// stealth_letter_combobox
			// 
			this.stealth_letter_combobox.Location = new System.Drawing.Point(176, 88);
			this.stealth_letter_combobox.Name = "stealth_letter_combobox";
			this.stealth_letter_combobox.Size = new System.Drawing.Size(40, 22);
			this.stealth_letter_combobox.TabIndex = 17;
			this.stealth_letter_combobox.SelectedIndexChanged += new System.EventHandler(this.stealth_letter_combobox_SelectedIndexChanged);
			// 
			// label26
			// 
			this.label26.ForeColor = System.Drawing.Color.Black;
			this.label26.Location = new System.Drawing.Point(112, 88);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(40, 16);
			this.label26.TabIndex = 16;
			this.label26.Text = "ALT";
			// 
			// label25
			// 
			this.label25.ForeColor = System.Drawing.Color.Black;
			this.label25.Location = new System.Drawing.Point(48, 88);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(40, 16);
			this.label25.TabIndex = 15;
			this.label25.Text = "CTRL";
			// 
			// label24
			// 
			this.label24.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label24.ForeColor = System.Drawing.Color.Black;
			this.label24.Location = new System.Drawing.Point(24, 72);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(216, 16);
			this.label24.TabIndex = 14;
			this.label24.Text = "Key combo to display CleanMOCache";
			// 
			// label23
			// 
			this.label23.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label23.ForeColor = System.Drawing.Color.Black;
			this.label23.Location = new System.Drawing.Point(152, 88);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(16, 16);
			this.label23.TabIndex = 13;
			this.label23.Text = "+";
			// 
			// label22
			// 
			this.label22.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label22.ForeColor = System.Drawing.Color.Black;
			this.label22.Location = new System.Drawing.Point(88, 88);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(16, 16);
			this.label22.TabIndex = 12;
			this.label22.Text = "+";
			// 
			// stealth_mode_checkbox
			// 
			this.stealth_mode_checkbox.BackColor = System.Drawing.Color.Transparent;
			this.stealth_mode_checkbox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.stealth_mode_checkbox.ForeColor = System.Drawing.Color.Black;
			this.stealth_mode_checkbox.Location = new System.Drawing.Point(16, 56);
			this.stealth_mode_checkbox.Name = "stealth_mode_checkbox";
			this.stealth_mode_checkbox.Size = new System.Drawing.Size(104, 16);
			this.stealth_mode_checkbox.TabIndex = 8;
			this.stealth_mode_checkbox.Text = "Stealth Mode";
			this.stealth_mode_checkbox.CheckedChanged += new System.EventHandler(this.stealth_mode_checkbox_CheckedChanged);
			// 
			// create_logs_checkbox
			// 
			this.create_logs_checkbox.BackColor = System.Drawing.Color.Transparent;
			this.create_logs_checkbox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.create_logs_checkbox.ForeColor = System.Drawing.Color.Black;
			this.create_logs_checkbox.Location = new System.Drawing.Point(16, 144);
			this.create_logs_checkbox.Name = "create_logs_checkbox";
			this.create_logs_checkbox.Size = new System.Drawing.Size(184, 16);
			this.create_logs_checkbox.TabIndex = 7;
			this.create_logs_checkbox.Text = "Create log files";
			this.create_logs_checkbox.CheckedChanged += new System.EventHandler(this.create_logs_checkbox_CheckedChanged);
			// 
			// show_splash_checkbox
			// 
			this.show_splash_checkbox.BackColor = System.Drawing.Color.Transparent;
			this.show_splash_checkbox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.show_splash_checkbox.ForeColor = System.Drawing.Color.Black;
			this.show_splash_checkbox.Location = new System.Drawing.Point(16, 112);
			this.show_splash_checkbox.Name = "show_splash_checkbox";
			this.show_splash_checkbox.Size = new System.Drawing.Size(216, 32);
			this.show_splash_checkbox.TabIndex = 6;
			this.show_splash_checkbox.Text = "Show finished message when minimized to tray";
			this.show_splash_checkbox.CheckedChanged += new System.EventHandler(this.show_splash_checkbox_CheckedChanged_1);
			// 
			// minimize_to_tray_at_startup_checkbox
			// 
			this.minimize_to_tray_at_startup_checkbox.BackColor = System.Drawing.Color.Transparent;
			this.minimize_to_tray_at_startup_checkbox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.minimize_to_tray_at_startup_checkbox.ForeColor = System.Drawing.Color.Black;
			this.minimize_to_tray_at_startup_checkbox.Location = new System.Drawing.Point(16, 24);
			this.minimize_to_tray_at_startup_checkbox.Name = "minimize_to_tray_at_startup_checkbox";
			this.minimize_to_tray_at_startup_checkbox.Size = new System.Drawing.Size(184, 16);
			this.minimize_to_tray_at_startup_checkbox.TabIndex = 5;
			this.minimize_to_tray_at_startup_checkbox.Text = "Minimize to tray at startup";
			this.minimize_to_tray_at_startup_checkbox.CheckedChanged += new System.EventHandler(this.minimize_to_tray_at_startup_checkbox_CheckedChanged_1);
			// 
			// hide_to_tray_checkbox
			// 
			this.hide_to_tray_checkbox.BackColor = System.Drawing.Color.Transparent;
			this.hide_to_tray_checkbox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.hide_to_tray_checkbox.ForeColor = System.Drawing.Color.Black;
			this.hide_to_tray_checkbox.Location = new System.Drawing.Point(16, 40);
			this.hide_to_tray_checkbox.Name = "hide_to_tray_checkbox";
			this.hide_to_tray_checkbox.Size = new System.Drawing.Size(176, 16);
			this.hide_to_tray_checkbox.TabIndex = 4;
			this.hide_to_tray_checkbox.Text = "Close minimizes to tray";
			this.hide_to_tray_checkbox.CheckedChanged += new System.EventHandler(this.hide_to_tray_checkbox_CheckedChanged_1);
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.Color.Transparent;
			this.groupBox1.Controls.Add(this.no_clean_radiobutton);
			this.groupBox1.Controls.Add(this.clean_at_startup_then_exit_radiobutton);
			this.groupBox1.Controls.Add(this.clean_at_startup_radiobutton);
			this.groupBox1.Controls.Add(this.clean_at_shutdown_checkbox);
			this.groupBox1.Controls.Add(this.run_at_windows_start_checkbox);
			this.groupBox1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox1.ForeColor = System.Drawing.Color.DarkBlue;
			this.groupBox1.Location = new System.Drawing.Point(16, 184);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(248, 144);
			this.groupBox1.TabIndex = 17;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Cleaning Options";
			// 
			// no_clean_radiobutton
			// 
			this.no_clean_radiobutton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.no_clean_radiobutton.ForeColor = System.Drawing.Color.Black;
			this.no_clean_radiobutton.Location = new System.Drawing.Point(32, 40);
			this.no_clean_radiobutton.Name = "no_clean_radiobutton";
			this.no_clean_radiobutton.Size = new System.Drawing.Size(168, 16);
			this.no_clean_radiobutton.TabIndex = 22;
			this.no_clean_radiobutton.Text = "Do not clean at startup";
			this.no_clean_radiobutton.CheckedChanged += new System.EventHandler(this.no_clean_radiobutton_CheckedChanged);
			// 
			// clean_at_startup_then_exit_radiobutton
			// 
			this.clean_at_startup_then_exit_radiobutton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.clean_at_startup_then_exit_radiobutton.ForeColor = System.Drawing.Color.Black;
			this.clean_at_startup_then_exit_radiobutton.Location = new System.Drawing.Point(32, 72);
			this.clean_at_startup_then_exit_radiobutton.Name = "clean_at_startup_then_exit_radiobutton";
			this.clean_at_startup_then_exit_radiobutton.Size = new System.Drawing.Size(216, 32);
			this.clean_at_startup_then_exit_radiobutton.TabIndex = 21;
			this.clean_at_startup_then_exit_radiobutton.Text = "Clean at Windows startup then exit";
			this.clean_at_startup_then_exit_radiobutton.CheckedChanged += new System.EventHandler(this.clean_at_startup_then_exit_radiobutton_CheckedChanged);
			// 
			// clean_at_startup_radiobutton
			// 
			this.clean_at_startup_radiobutton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.clean_at_startup_radiobutton.ForeColor = System.Drawing.Color.Black;
			this.clean_at_startup_radiobutton.Location = new System.Drawing.Point(32, 56);
			this.clean_at_startup_radiobutton.Name = "clean_at_startup_radiobutton";
			this.clean_at_startup_radiobutton.Size = new System.Drawing.Size(176, 16);
			this.clean_at_startup_radiobutton.TabIndex = 20;
			this.clean_at_startup_radiobutton.Text = "Clean at Windows startup";
			this.clean_at_startup_radiobutton.CheckedChanged += new System.EventHandler(this.clean_at_startup_radiobutton_CheckedChanged);
			// 
			// clean_at_shutdown_checkbox
			// 
			this.clean_at_shutdown_checkbox.BackColor = System.Drawing.Color.Transparent;
			this.clean_at_shutdown_checkbox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.clean_at_shutdown_checkbox.ForeColor = System.Drawing.Color.Black;
			this.clean_at_shutdown_checkbox.Location = new System.Drawing.Point(16, 112);
			this.clean_at_shutdown_checkbox.Name = "clean_at_shutdown_checkbox";
			this.clean_at_shutdown_checkbox.Size = new System.Drawing.Size(184, 16);
			this.clean_at_shutdown_checkbox.TabIndex = 19;
			this.clean_at_shutdown_checkbox.Text = "Clean at Windows shutdown";
			this.clean_at_shutdown_checkbox.CheckedChanged += new System.EventHandler(this.clean_at_shutdown_checkbox_CheckedChanged_1);
			// 
			// run_at_windows_start_checkbox
			// 
			this.run_at_windows_start_checkbox.BackColor = System.Drawing.Color.Transparent;
			this.run_at_windows_start_checkbox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.run_at_windows_start_checkbox.ForeColor = System.Drawing.Color.Black;
			this.run_at_windows_start_checkbox.Location = new System.Drawing.Point(16, 24);
			this.run_at_windows_start_checkbox.Name = "run_at_windows_start_checkbox";
			this.run_at_windows_start_checkbox.Size = new System.Drawing.Size(176, 16);
			this.run_at_windows_start_checkbox.TabIndex = 17;
			this.run_at_windows_start_checkbox.Text = "Run at Windows startup";
			this.run_at_windows_start_checkbox.CheckedChanged += new System.EventHandler(this.run_at_windows_start_checkbox_CheckedChanged_1);
			// 
			// about_page
			// 
			this.about_page.BackColor = System.Drawing.Color.WhiteSmoke;
			this.about_page.Controls.Add(this.linkLabel1);
			this.about_page.Controls.Add(this.label8);
			this.about_page.Controls.Add(this.label7);
			this.about_page.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.about_page.Location = new System.Drawing.Point(4, 22);
			this.about_page.Name = "about_page";
			this.about_page.Size = new System.Drawing.Size(536, 358);
			this.about_page.TabIndex = 7;
			this.about_page.Text = "About   ";
			// 
			// linkLabel1
			// 
			this.linkLabel1.BackColor = System.Drawing.Color.Transparent;
			this.linkLabel1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.linkLabel1.Location = new System.Drawing.Point(152, 216);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(232, 23);
			this.linkLabel1.TabIndex = 2;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "Visit CleanMOCache 1.0 home page";
			this.linkLabel1.VisitedLinkColor = System.Drawing.Color.Blue;
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// label8
			// 
			this.label8.BackColor = System.Drawing.Color.Transparent;
			this.label8.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label8.Location = new System.Drawing.Point(88, 80);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(352, 112);
			this.label8.TabIndex = 1;
			this.label8.Text = "CleanMOCache 1.0 is released as DonateWare.  This means that you may use the prog" +
				"ram free of charge on 1 - 2  systems.  If more systems are required, please emai" +
				"l the author from the website below to discuss site license purchasing.  If you " +
				"would like to assist in the development of this and future programs, please vis" +
				"it my website below and follow the link to PayPal to make any size donation.";
			// 
			// label7
			// 
			this.label7.BackColor = System.Drawing.Color.Transparent;
			this.label7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label7.ForeColor = System.Drawing.Color.MidnightBlue;
			this.label7.Location = new System.Drawing.Point(96, 40);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(312, 16);
			this.label7.TabIndex = 0;
			this.label7.Text = "Thank you for using CleanMOCache 1.10 Beta";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// exit_button
			// 
			this.exit_button.BackColor = System.Drawing.SystemColors.Control;
			this.exit_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.exit_button.Location = new System.Drawing.Point(440, 408);
			this.exit_button.Name = "exit_button";
			this.exit_button.Size = new System.Drawing.Size(88, 23);
			this.exit_button.TabIndex = 2;
			this.exit_button.Text = "Exit";
			this.exit_button.Click += new System.EventHandler(this.exit_button_Click);
			// 
			// hide_button
			// 
			this.hide_button.BackColor = System.Drawing.SystemColors.Control;
			this.hide_button.Location = new System.Drawing.Point(320, 408);
			this.hide_button.Name = "hide_button";
			this.hide_button.Size = new System.Drawing.Size(88, 23);
			this.hide_button.TabIndex = 1;
			this.hide_button.Text = "Hide to Tray";
			this.hide_button.Click += new System.EventHandler(this.hide_button_Click);
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.CheckForMozilla);
			// 
			// timer2
			// 
			this.timer2.Tick += new System.EventHandler(this.MozillaExit);
			// 
			// clean_all_selected_button
			// 
			this.clean_all_selected_button.BackColor = System.Drawing.SystemColors.Control;
			this.clean_all_selected_button.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.clean_all_selected_button.Location = new System.Drawing.Point(24, 408);
			this.clean_all_selected_button.Name = "clean_all_selected_button";
			this.clean_all_selected_button.Size = new System.Drawing.Size(144, 23);
			this.clean_all_selected_button.TabIndex = 0;
			this.clean_all_selected_button.Text = "Run Complete Cleanup";
			this.clean_all_selected_button.Click += new System.EventHandler(this.clean_all_selected_button_Click);
			// 
			// view_logs_button
			// 
			this.view_logs_button.BackColor = System.Drawing.SystemColors.Control;
			this.view_logs_button.Location = new System.Drawing.Point(200, 408);
			this.view_logs_button.Name = "view_logs_button";
			this.view_logs_button.Size = new System.Drawing.Size(88, 23);
			this.view_logs_button.TabIndex = 7;
			this.view_logs_button.Text = "View Log Files";
			this.view_logs_button.Click += new System.EventHandler(this.view_logs_button_Click);
			// 
			// timer3
			// 
			this.timer3.Tick += new System.EventHandler(this.CheckForFirefox);
			// 
			// timer4
			// 
			this.timer4.Tick += new System.EventHandler(this.FirefoxExit);
			// 
			// timer5
			// 
			this.timer5.Tick += new System.EventHandler(this.CheckForOpera);
			// 
			// timer6
			// 
			this.timer6.Tick += new System.EventHandler(this.OperaExit);
			// 
			// ms_outlook_checkbox
			// 
			this.ms_outlook_checkbox.Location = new System.Drawing.Point(296, 152);
			this.ms_outlook_checkbox.Name = "ms_outlook_checkbox";
			this.ms_outlook_checkbox.Size = new System.Drawing.Size(216, 16);
			this.ms_outlook_checkbox.TabIndex = 35;
			this.ms_outlook_checkbox.Text = "Microsoft Outlook Temp Directory";
			this.ms_outlook_checkbox.CheckedChanged += new System.EventHandler(this.ms_outlook_checkbox_CheckedChanged);
			// 
			// Form1
			// 
			this.AcceptButton = this.clean_all_selected_button;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.DarkGray;
			this.CancelButton = this.exit_button;
			this.ClientSize = new System.Drawing.Size(558, 443);
			this.Controls.Add(this.view_logs_button);
			this.Controls.Add(this.clean_all_selected_button);
			this.Controls.Add(this.hide_button);
			this.Controls.Add(this.exit_button);
			this.Controls.Add(this.tabControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "Form1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "CleanMOCache v1.10 Beta";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Form1_Closing);
			this.Load += new System.EventHandler(this.Form1_Load);
			this.Activated += new System.EventHandler(this.MinimizeOnStartup);
			this.tabControl1.ResumeLayout(false);
			this.WelcomePage.ResumeLayout(false);
			this.MozillaPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.mozilla_delay_numericupdown)).EndInit();
			this.FirefoxPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.firefox_delay_numericupdown)).EndInit();
			this.OperaPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.opera_delay_numericupdown)).EndInit();
			this.WindowsPage.ResumeLayout(false);
			this.AdditivesPage.ResumeLayout(false);
			this.OptionsPage.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.number_of_wipes_numericupdown)).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.about_page.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
