/*
 * Cleans privacy traces from one tray-resident form: Mozilla and Firefox profiles, Opera data,
 * Windows history and temp folders, Office recent lists, and user-defined additive files. Each
 * option box writes its state under HKEY_CURRENT_USER through SaveOption, but only once Loading is
 * false, so filling the boxes from the registry writes nothing back. Every cleaning path starts by
 * clearing the Status list, then calls the Clean* routines. Those paths are the page buttons,
 * CleanAll with a reason, and the timer pairs that wait for a browser to close. All file removal
 * goes through DeleteFileName, which may overwrite the file with WipeFile first and returns a
 * status word. AddStatusRow puts that word in the list, counts it in CleanCount and, while a log
 * is open, writes it to the log.
 */
using System;
using System.Drawing;
using System.IO;
using Microsoft.Win32;
using System.Net.Sockets;
using System.Net.Mail;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Text;
using System.Collections;
using System.Diagnostics;
using System.Xml;
using System.Xml.XPath;

namespace CleanMOCache
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// The tray icon is built in the constructor and not added to components, so Dispose has to
		/// dispose it itself. Stealth mode hides it, and m_menu is its right-click menu.
		/// </summary>
		private System.Windows.Forms.NotifyIcon		m_notifyicon;
		private System.Windows.Forms.ContextMenu	m_menu;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage WelcomePage;
		private System.Windows.Forms.TabPage WindowsPage;
		private System.Windows.Forms.TabPage AdditivesPage;
		private System.Windows.Forms.TabPage OptionsPage;
		private System.Windows.Forms.CheckBox empty_recycle_checkbox;
		private System.Windows.Forms.CheckBox clean_temp_checkbox;
		private System.Windows.Forms.CheckBox clean_search_checkbox;
		private System.Windows.Forms.CheckBox clean_run_checkbox;
		private System.Windows.Forms.CheckBox clean_recent_checkbox;
		private System.Windows.Forms.Button windows_clean_button;
		private System.Windows.Forms.CheckBox clean_MRU_checkbox;
		private System.Windows.Forms.Button exit_button;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.CheckedListBox additives_checkedlistbox;
		private System.Windows.Forms.Button new_button;
		private System.Windows.Forms.Button delete_button;
		private System.Windows.Forms.Button edit_button;
		private System.Windows.Forms.Button hide_button;
		private System.Windows.Forms.Button additives_clean_button;
		private System.Windows.Forms.Button select_windows_button;
		private System.Windows.Forms.Button deselect_windows_button;
		/// <summary>
		/// timer1 polls until a mozilla process runs and timer2 then polls until it has gone.
		/// timer3/timer4 do the same for firefox and timer5/timer6 for opera. WaitForBrowser and
		/// BrowserExit each stop their own timer before starting the other one.
		/// </summary>
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.Timer timer2;
		private System.Windows.Forms.TabPage about_page;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.LinkLabel linkLabel1;
		private System.Windows.Forms.CheckBox run_additives_checkbox;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.CheckBox clean_media_player_checkbox;
		private System.Windows.Forms.CheckBox clean_word_pad_checkbox;
		private System.Windows.Forms.CheckBox clear_clipboard_checkbox;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		/// <summary>
		/// Shows which additive RunAdditive is running, and then that it has finished.
		/// </summary>
		private System.Windows.Forms.TextBox progress_textbox;
		/// <summary>
		/// The Status list. Its rows come from AddStatusRow, which fills the Status and Cleaning
		/// Task columns set up in the constructor, in that order.
		/// </summary>
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Button clean_all_selected_button;
		private System.Windows.Forms.CheckBox clean_windows_temp_checkbox;
		private System.Windows.Forms.CheckBox clean_root_temp_checkbox;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton no_clean_radiobutton;
		private System.Windows.Forms.RadioButton clean_at_startup_then_exit_radiobutton;
		private System.Windows.Forms.RadioButton clean_at_startup_radiobutton;
		private System.Windows.Forms.CheckBox clean_at_shutdown_checkbox;
		private System.Windows.Forms.CheckBox run_at_windows_start_checkbox;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.CheckBox show_splash_checkbox;
		private System.Windows.Forms.CheckBox minimize_to_tray_at_startup_checkbox;
		private System.Windows.Forms.CheckBox hide_to_tray_checkbox;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.RadioButton grey_scheme_radiobutton;
		private System.Windows.Forms.RadioButton green_scheme_radiobutton;
		private System.Windows.Forms.RadioButton blue_scheme_radiobutton;
		private System.Windows.Forms.RadioButton cleancache_scheme_radiobutton;
		private System.Windows.Forms.CheckBox ms_word_checkbox;
		private System.Windows.Forms.CheckBox ms_excel_checkbox;
		private System.Windows.Forms.CheckBox ms_access_checkbox;
		private System.Windows.Forms.CheckBox ms_powerpoint_checkbox;
		private System.Windows.Forms.CheckBox ms_project_checkbox;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.CheckBox windows_start_checkbox;
		private System.Windows.Forms.CheckBox windows_shutdown_checkbox;
		private System.Windows.Forms.CheckBox windows_close_checkbox;
		private System.Windows.Forms.CheckBox windows_app_start_checkbox;
		private System.Windows.Forms.CheckBox windows_app_shutdown_checkbox;
		private System.Windows.Forms.CheckBox windows_app_close_checkbox;
		private System.Windows.Forms.CheckBox create_logs_checkbox;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.CheckBox secure_wiping_checkbox;
		private System.Windows.Forms.RadioButton specific_number_radiobutton;
		private System.Windows.Forms.RadioButton dod_radiobutton;
		private System.Windows.Forms.RadioButton gutmann_radiobutton;
		private System.Windows.Forms.CheckBox do_not_delete_files_checkbox;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Button view_logs_button;
		/// <summary>
		/// The pass count for the Single scheme. WipeFile reads it at the start of every file, and
		/// DoD and Gutmann replace it with their own counts.
		/// </summary>
		private System.Windows.Forms.NumericUpDown number_of_wipes_numericupdown;
		/// <summary>
		/// filenames_textbox, directories_textbox, wiping_progressbar and the labels near them show
		/// which file WipeFile is overwriting and how many of its passes are done.
		/// </summary>
		private System.Windows.Forms.TextBox filenames_textbox;
		private System.Windows.Forms.ProgressBar wiping_progressbar;
		private System.Windows.Forms.TextBox directories_textbox;
		private System.Windows.Forms.Label wiping_label;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.CheckBox stealth_mode_checkbox;
		/// <summary>
		/// RegisterStealthKey needs this box's text to be exactly one character before it registers
		/// a hot key; any other text leaves no key registered.
		/// </summary>
		private System.Windows.Forms.ComboBox stealth_letter_combobox;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.TabPage MozillaPage;
		private System.Windows.Forms.TabPage FirefoxPage;
		private System.Windows.Forms.TabPage OperaPage;
		private System.Windows.Forms.CheckBox clean_firefox_cache_checkbox;
		private System.Windows.Forms.CheckBox clean_firefox_history_checkbox;
		private System.Windows.Forms.CheckBox clean_firefox_cookies_checkbox;
		private System.Windows.Forms.CheckBox clean_firefox_autocomplete_checkbox;
		private System.Windows.Forms.CheckBox clean_mozilla_password_checkbox;
		private System.Windows.Forms.CheckBox clean_mozilla_autocomplete_checkbox;
		private System.Windows.Forms.CheckBox clean_mozilla_cookies_checkbox;
		private System.Windows.Forms.CheckBox clean_mozilla_history_checkbox;
		private System.Windows.Forms.CheckBox clean_mozilla_cache_checkbox;
		private System.Windows.Forms.ListBox firefox_profiles_listbox;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button firefox_cookies_button;
		private System.Windows.Forms.Button firefox_logins_button;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.CheckBox firefox_windows_start_checkbox;
		private System.Windows.Forms.CheckBox firefox_close_checkbox;
		private System.Windows.Forms.ListBox mozilla_profiles_listbox;
		private System.Windows.Forms.CheckBox mozilla_windows_shutdown_checkbox;
		private System.Windows.Forms.CheckBox mozilla_close_checkbox;
		private System.Windows.Forms.CheckBox mozilla_windows_start_checkbox;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button mozilla_logins_button;
		private System.Windows.Forms.Button mozilla_cookies_button;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.CheckBox clean_firefox_password_checkbox;
		private System.Windows.Forms.Button clean_mozilla_checked_items_button;
		private System.Windows.Forms.Button clean_firefox_checked_items_button;
		private System.Windows.Forms.Timer timer3;
		private System.Windows.Forms.Timer timer4;
		private System.Windows.Forms.CheckBox firefox_windows_shutdown_checkbox;
		private System.Windows.Forms.CheckBox clean_opera_cache_checkbox;
		private System.Windows.Forms.CheckBox clean_opera_history_checkbox;
		private System.Windows.Forms.CheckBox clean_opera_cookies_checkbox;
		private System.Windows.Forms.CheckBox clean_opera_typed_urls_checkbox;
		private System.Windows.Forms.CheckBox clean_opera_download_history_checkbox;
		private System.Windows.Forms.CheckBox clean_opera_sessions_checkbox;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.CheckBox opera_windows_shutdown_checkbox;
		private System.Windows.Forms.CheckBox opera_close_checkbox;
		private System.Windows.Forms.CheckBox opera_windows_start_checkbox;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Button clean_opera_checked_items_button;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Timer timer5;
		private System.Windows.Forms.Timer timer6;
		private System.Windows.Forms.CheckBox clean_mozilla_typed_urls_checkbox;
		private System.Windows.Forms.CheckBox clean_firefox_typed_urls_checkbox;
		private System.Windows.Forms.CheckBox clean_opera_sites_checkbox;
		/// <summary>
		/// Shows OperaPathName. It is refreshed when the Opera page is selected and when a new data
		/// directory is set.
		/// </summary>
		private System.Windows.Forms.Label opera_data_directory_label;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Button set_opera_data_directory_button;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.RadioButton version_8_radiobutton;
		private System.Windows.Forms.RadioButton version_9_radiobutton;
		private System.Windows.Forms.RadioButton version_8plus_radiobutton;
		private System.Windows.Forms.Button firefox_set_profile_button;
		private System.Windows.Forms.Button mozilla_set_profile_button;
		private System.Windows.Forms.RadioButton version_1_radiobutton;
		/// <summary>
		/// Each delay control holds the seconds that BrowserExit sleeps after the browser's last
		/// process has gone, before it cleans. The control is read at that moment, not when it
		/// changes.
		/// </summary>
		private System.Windows.Forms.NumericUpDown mozilla_delay_numericupdown;
		private System.Windows.Forms.Label mozilla_delay_label;
		private System.Windows.Forms.NumericUpDown firefox_delay_numericupdown;
		private System.Windows.Forms.Label firefox_delay_label;
		private System.Windows.Forms.NumericUpDown opera_delay_numericupdown;
		private System.Windows.Forms.Label opera_delay_label;
		private System.Windows.Forms.CheckBox ms_outlook_checkbox;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Files that DeleteFileName handed to MoveFileEx for deletion at the next reboot, one slot
		/// added per file. It stays null until the first such file.
		/// </summary>
		private string[] PendingDeletions;

		//P/Invoke:
		public enum KeyModifiers
		{
			/// <summary>
			/// These are RegisterHotKey's modifier bits and are OR-ed together: Control | Alt gives
			/// 3, the value RegisterStealthKey passes.
			/// </summary>
			None	 = 0,
			Alt		 = 1,
			Control	 = 2,
			Shift	 = 4,
			WinLeft	 = 8,
			WinRight = 16
		}

		/// <summary>
		/// Write-through makes each WriteFile call in WipeFile go to the disk rather than sit in
		/// the cache, and FlushFileBuffers after each pass pushes out what is left.
		/// </summary>
		private const uint FILE_FLAG_WRITE_THROUGH	= 0x80000000;

		/// <summary>
		/// WipeFile opens the file with GENERIC_WRITE and OPEN_EXISTING, so CreateFile fails rather
		/// than creating a missing file. FILE_BEGIN seeks back to offset 0 before every pass.
		/// </summary>
		private const uint GENERIC_WRITE			= 0x40000000;
		private const uint FILE_SHARE_READ			= 0x00000001;
		private const uint FILE_SHARE_WRITE			= 0x00000002;
		private const uint FILE_SHARE_DELETE		= 0x00000004;
		private const uint OPEN_EXISTING			= 3;
		private const uint FILE_BEGIN				= 0;
		private const uint FILE_END					= 2;
		/// <summary>
		/// MoveFileEx with this flag and a null new name asks Windows to delete the file at the
		/// next restart. DeleteFileName uses it when File.Delete throws.
		/// </summary>
		private const uint MOVEFILE_DELAY_UNTIL_REBOOT	= 0x00000004;
		/// <summary>
		/// OR-ed together as 7, these flags empty the recycle bins with no confirmation, no
		/// progress window and no sound.
		/// </summary>
		private const uint SHERB_NOCONFIRMATION		= 0x00000001;
		private const uint SHERB_NOPROGRESSUI		= 0x00000002;
		private const uint SHERB_NOSOUND			= 0x00000004;
		/// <summary>
		/// The same id goes to RegisterHotKey and UnregisterHotKey, so RegisterStealthKey can
		/// remove the key it registered before.
		/// </summary>
		private const int STEALTH_HOTKEY_ID			= 100;

		int FILE_CURRENT							= 1;

		/// <summary>
		/// RegisterHotKey returns false when the combination can't be registered, for example when
		/// it is already taken; RegisterStealthKey keeps that result in hotKeySet.
		/// </summary>
		[DllImport ("user32.dll", EntryPoint="RegisterHotKey", SetLastError=true)]
		public static extern bool User32_RegisterHotKey(IntPtr hWnd, int id, KeyModifiers fsModifiers, Keys vk);

		[DllImport ("user32.dll", EntryPoint="UnregisterHotKey", SetLastError=true)]
		public static extern bool User32_UnregisterHotKey(IntPtr hWnd, int id);

		/// <summary>
		/// SHEmptyRecycleBin returns an HRESULT, and CleanWindowsItems treats 0 as success. Passing
		/// a null root path empties the bins of all drives.
		/// </summary>
		[DllImport("shell32.dll", CharSet=CharSet.Unicode)]
		public static extern int SHEmptyRecycleBin(IntPtr hwnd, [MarshalAs (UnmanagedType.LPTStr)] string pszRootPath, uint dwFlags);

		[DllImport("kernel32.dll")]
		public static extern bool MoveFileEx(string ExistingFileName, string NewFileName, uint dwFlags);

		[DllImport("user32.dll")]
		public static extern bool GetKeyboardState(byte[] pbKeyState);

		/// <summary>
		/// Reads one key of an INI file into sbout, up to nsize characters, and copies lpdefault
		/// when the file or key is absent. CleanOpera uses it to find Opera's cache folder.
		/// </summary>
		[DllImport("kernel32.dll")]
		private static extern int GetPrivateProfileString(string lpAppName, string lpKeyName, string lpdefault, System.Text.StringBuilder sbout, int nsize, string lpFileName);

		/// <summary>
		/// Handles are carried as int here. CreateFile returns -1 on failure, which WipeFile checks
		/// before writing.
		/// </summary>
		[DllImport("kernel32", SetLastError=true)]
		private static extern int CreateFile(string FileName, uint DesiredAccess, uint ShareMode, uint SecurityAttributes, uint CreationDisposition, uint FlagsAndAttributes, int hTemplateFile);

		/// <summary>
		/// WriteFile takes raw pointers for the buffer and the byte count. That is why WipeFile is
		/// unsafe and pins its buffer with fixed for each pass.
		/// </summary>
		[DllImport("kernel32", SetLastError=true)]
		unsafe private static extern bool WriteFile(int hFile, void* lpBuffer, int nBytesToWrite, int* nBytesWritten, int overlapped);

		[DllImport("kernel32", SetLastError=true)]
		private static extern bool CloseHandle(int hObject);

		[DllImport("kernel32", SetLastError=true)]
		private static extern int GetLastError();

		[DllImport("kernel32.dll", SetLastError=true)]
		private static extern int FlushFileBuffers(int hFile);

		[DllImport("kernel32.dll", SetLastError=true)]
		private static extern int SetFilePointer(int hFile, int lDistanceToMove, int lpDistanceToMoveHigh, int dwMoveMethod);

		/// <summary>
		/// These stay "" until ReadHistoryDirectories sets them. The Shell Folders values are read
		/// first; the paths set after the AppData check stay "" when that check fails.
		/// </summary>
		private string AppDataPathName				= "";
		private string MozillaPathName				= "";
		private string FirefoxPathName				= "";
		/// <summary>
		/// Comes from the saved "Opera Data Directory" option, else from the default profile folder
		/// under AppData. OperaDisabled records whether that folder exists.
		/// </summary>
		private string OperaPathName				= "";
		private string RecentPathName				= "";
		private string StartupPathName				= "";
		private string TempPathName					= "";
		private string WindowsTempPathName			= "";
		private string RootTempPathName				= "";
		private string InstallPathName				= "";
		private string AdditivesPathName			= "";
		/// <summary>
		/// MozillaProfile and FirefoxProfile are "" when no profile is selected. ProfileSelected
		/// and SaveProfileOptions test for exactly that value.
		/// </summary>
		private string MozillaProfile				= "";
		private string MozillaProfilePath			= "";
		private string FirefoxProfile				= "";
		private string FirefoxProfilePath			= "";
		/// <summary>
		/// One of "CleanMOCache", "Blue", "Green" or "Gray". SchemeColor maps any value it doesn't
		/// name, including this default, to GhostWhite.
		/// </summary>
		private string ColorScheme					= "CleanMOCache";
		/// <summary>
		/// Set to "Single", "DoD" or "Gutmann" by the scheme radios. WipeFile treats any other
		/// value like Single and takes its pass count from number_of_wipes_numericupdown.
		/// </summary>
		private string SecureWipingScheme			= "";

		/// <summary>
		/// Used as the tray tooltip, as the caption of every message box and at the top of each
		/// log, and passed on to the dialogs.
		/// </summary>
		private string Version						= "CleanMOCache 1.10";
		/// <summary>
		/// A placeholder: the address of the program's home page is not known.
		/// </summary>
		private string HomePage						= "http://www.example.com/cleanmocache/";
		private string SavedCookiesRegistryKey		= "Software\\PrisaFen\\CleanMOCache 1.0\\Saved Cookies";
		private string OptionsRegistryKey			= "Software\\PrisaFen\\CleanMOCache 1.0\\Options";
		/// <summary>
		/// Under this key, "&lt;browser&gt; Profiles" maps each profile name to its folder.
		/// "&lt;browser&gt;\&lt;profile&gt;" holds that profile's Options, Saved Cookies and Saved
		/// Logins subkeys.
		/// </summary>
		private string ProgramRegistryKey			= "Software\\PrisaFen\\CleanMOCache 1.0";
		private string AdditivesRegistryKey			= "Software\\PrisaFen\\CleanMOCache 1.0\\Additives";
		/// <summary>
		/// The base of the Shell Folders, RunMRU, ComDlg32 and RecentDocs keys that
		/// ReadHistoryDirectories and CleanWindowsItems open under HKEY_CURRENT_USER.
		/// </summary>
		private string ExplorerRegistryKey			= "Software\\Microsoft\\Windows\\CurrentVersion\\Explorer";

		/// <summary>
		/// The per-profile options, in the order of the option boxes and of CleanProfile's
		/// arguments: each is saved as "Clean <browser> <name>".
		/// </summary>
		private string[] ProfileOptionNames			= { "Cache", "History", "Cookies", "AutoComplete", "Logins", "Typed URLs" };

		/// <summary>
		/// The recent-file lists that the Office applications keep under their own key.
		/// </summary>
		private string[] OfficeRecentLists			= { "File MRU", "Recent File List", "Recent Files" };

		/// <summary>
		/// Passes 5 to 31 of the Gutmann scheme, as hex byte patterns; the four passes before and
		/// after them write random bytes.
		/// </summary>
		private static string[] GutmannPatterns		= { "55", "AA", "924924", "492492", "249249", "00", "11", "22", "33", "44", "55", "66", "77", "88", "99", "AA", "BB", "CC", "DD", "EE", "FF", "924924", "492492", "249249", "6DB6DB", "B6DB6D", "DB6DB6" };

		/// <summary>
		/// Keeps the rows added to listView1. Once all 1000 slots are used, AddStatusRow still
		/// counts and logs rows but no longer lists them.
		/// </summary>
		private System.Windows.Forms.ListViewItem[] StatusItems	= new ListViewItem[1000];

		private string[] FavoritesFiles						= new string[30000];
		/// <summary>
		/// CleanDirectory's work list, reused by every call. Slot 0 is the folder being cleaned and
		/// the later slots hold its subfolders in the order they were found.
		/// </summary>
		private string[] RecursiveDirectories				= new string[30000];

		/// <summary>
		/// This counter indexes StatusItems. It has to be reset whenever listView1 is cleared, or
		/// the indexes drift out of step with the list.
		/// </summary>
		private int ListViewCount							= 0;
		/// <summary>
		/// Counts rows with status "Cleaned" since the last ClearStatusList, including rows past
		/// the list's 1000-row limit. Rows saying "Wiped" or "Pending" are not counted. CleanAll
		/// reports this count in the log and the finish message.
		/// </summary>
		private int CleanCount								= 0;

		private bool SaveAdditive							= false;
		private bool CreateLogFiles							= false;
		private bool DoNotDeleteFiles						= false;
		private bool StealthMode							= false;
		private bool ChangedMozillaOption					= false;
		private bool ChangedFirefoxOption					= false;
		private bool hotKeySet								= false;
		/// <summary>
		/// While this is true, the option handlers still update fields and controls but SaveOption,
		/// SaveSecureWiping and the delay, version and scheme handlers write nothing. Stealth and
		/// startup-shortcut changes are skipped too.
		/// </summary>
		private bool Loading								= true;
		/// <summary>
		/// Makes MinimizeOnStartup act on the first activation only.
		/// </summary>
		private bool StartupActivated						= false;
		/// <summary>
		/// CleanAll shows its finish message only when this and Minimized are both true.
		/// </summary>
		private bool ShowFinishSplash						= false;
		private bool HideToTray;
		private bool RunAdditives;
		private bool RunAtStartup;
		private bool MinimizeToTrayAtStartup;
		private bool Minimized;
		private bool CleanAtStartup;
		private bool CleanAtShutdown;
		private bool CleanAtMozillaShutdown;
		private bool CleanAtFirefoxShutdown;
		private bool CleanAtOperaShutdown;
		private bool FirstRun;
		private bool MatchCookiesToFavorites;
		private bool MatchCookiesToManagedSites;
		/// <summary>
		/// DeleteFileName checks this before every delete, so turning it on covers every cleaning
		/// path.
		/// </summary>
		private bool SecureWiping							= false;
		/// <summary>
		/// True when OperaPathName isn't an existing folder. While it is set, CleanAll skips Opera
		/// and the Opera clean button refuses to run.
		/// </summary>
		private bool OperaDisabled							= false;
		/// <summary>
		/// ReadHistoryDirectories sets at most one of these from Environment.OSVersion; on a
		/// platform it doesn't match, all stay false.
		/// </summary>
		private bool Windows95								= false;
		private bool Windows98								= false;
		private bool WindowsME								= false;
		private bool Windows2000							= false;
		private bool WindowsXP								= false;
		private bool WindowsNT4								= false;

		/// <summary>
		/// OpenLogFile creates these, and CleanAll closes and nulls them at the end of its run.
		/// AddStatusRow writes each row to sw whenever sw is not null.
		/// </summary>
		FileStream fs;
		StreamWriter sw;

		/// <summary>
		/// The source of the bytes for WipeFile's random passes, drawn again for every buffer
		/// written.
		/// </summary>
		Random random;

		public event EventHandler HotKeyPress;

		/// <summary>
		/// Once the designer's controls exist, this adds the tray icon with its context menu and
		/// gives the Status list its two columns.
		/// </summary>
		public Form1()
		{
			InitializeComponent();

			m_menu = new ContextMenu();
			// The index passed to Add fixes each item's place. The "-" items become separators, so
			// the menu reads Restore, Minimize, separator, Clean, separator, Exit.
			m_menu.MenuItems.Add(0, new MenuItem("Restore CleanMOCache", new EventHandler(Show_Click)));
			m_menu.MenuItems.Add(1, new MenuItem("Minimize To Tray", new EventHandler(Hide_Click)));
			m_menu.MenuItems.Add(2, new MenuItem("-"));
			m_menu.MenuItems.Add(3, new MenuItem("Clean All Checked Items", new EventHandler(Clean_Click)));
			m_menu.MenuItems.Add(4, new MenuItem("-"));
			m_menu.MenuItems.Add(5, new MenuItem("Exit", new EventHandler(Exit_Click)));

			m_notifyicon				= new NotifyIcon();
			m_notifyicon.Text			= Version;
			m_notifyicon.Visible		= true;
			// The icon is an embedded resource named App.ico, looked up in Form1's assembly under
			// Form1's namespace.
			m_notifyicon.Icon			= new Icon(GetType(), "App.ico");
			m_notifyicon.ContextMenu	= m_menu;
			m_notifyicon.DoubleClick	+= new EventHandler(m_notifyicon_DoubleClick);

			// The Details view is what makes the two columns visible. LabelEdit lets the user edit
			// the Status cell of a row.
			listView1.View					= View.Details;
			listView1.LabelEdit				= true;
			listView1.AllowColumnReorder	= true;
			listView1.CheckBoxes			= false;
			listView1.GridLines				= true;

			listView1.Columns.Add("Status", 80, HorizontalAlignment.Center);
			listView1.Columns.Add("Cleaning Task", 330, HorizontalAlignment.Left);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The tray icon isn't in components, so it has to be disposed here for it to leave
				// the tray when the form goes away.
				m_notifyicon.Dispose();
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Fills the path fields from what Windows gives every program: the user's shell folders,
		/// the TEMP, windir and SystemDrive variables, and the saved Opera data directory. Returns
		/// false only when the AppData folder can't be found.
		/// </summary>
		private bool ReadHistoryDirectories()
		{
			RegistryKey ShellFolders;
			// Shell Folders holds the user's folder paths as plain strings.
			ShellFolders = Registry.CurrentUser.OpenSubKey(ExplorerRegistryKey + "\\Shell Folders");
			if (ShellFolders == null)
			{
				return false;
			}
			try
			{
				// A missing value gives null. A value of another type throws, and the catch leaves
				// the later of these three unread. Directory.Exists(null) is false, so a missing
				// AppData ends the method with false.
				AppDataPathName = (string)ShellFolders.GetValue("AppData");
				RecentPathName = (string)ShellFolders.GetValue("Recent");
				StartupPathName = (string)ShellFolders.GetValue("Startup");
			}
			catch
			{
			}
			ShellFolders.Close();
			if (Directory.Exists(AppDataPathName) == false)
			{
				return false;
			}

			// SystemDrive has no trailing backslash, so a value of C: gives C:\Temp. windir gives
			// the Windows folder's own Temp folder.
			TempPathName = Environment.GetEnvironmentVariable("TEMP");
			WindowsTempPathName = Environment.GetEnvironmentVariable("windir") + "\\Temp";
			RootTempPathName = Environment.GetEnvironmentVariable("SystemDrive") + "\\Temp";
			MozillaPathName = AppDataPathName + "\\Mozilla";
			FirefoxPathName = AppDataPathName + "\\Mozilla\\Firefox";

			// Setting null first means a missing key, a missing value or a failed read all fall
			// back to the default profile path.
			OperaPathName = null;
			RegistryKey QueryOptions;
			QueryOptions = Registry.CurrentUser.OpenSubKey(OptionsRegistryKey);
			if (QueryOptions != null)
			{
				try
				{
					OperaPathName = (string)QueryOptions.GetValue("Opera Data Directory");
				}
				catch
				{
				}
				QueryOptions.Close();
			}
			if (OperaPathName == null)
			{
				OperaPathName = AppDataPathName + "\\Opera\\Opera\\profile";
			}
			// OperaDisabled is worked out again on each call, from whether the chosen folder
			// exists right now.
			if (Directory.Exists(OperaPathName))
			{
				OperaDisabled = false;
			}
			else
			{
				OperaDisabled = true;
			}

			// The folder of the running assembly. The Additives folder and, later, the Logs folder
			// are made under it. CreateDirectory does nothing when the folder exists, and any
			// failure is ignored here.
			InstallPathName = Path.GetDirectoryName(typeof(Form1).Assembly.Location);
			AdditivesPathName = InstallPathName + "\\Additives";
			try
			{
				Directory.CreateDirectory(AdditivesPathName);
			}
			catch
			{
			}

			OperatingSystem OSInfo = Environment.OSVersion;
			// Example: Win32Windows with minor 10 sets Windows98. On Win32NT, major 4 sets
			// WindowsNT4 and 5.0 sets Windows2000, while any other NT version, 5.1 or 6.x alike,
			// sets WindowsXP.
			if (OSInfo.Platform == PlatformID.Win32Windows)
			{
				if (OSInfo.Version.Minor == 0)
				{
					Windows95 = true;
				}
				else if (OSInfo.Version.Minor == 10)
				{
					Windows98 = true;
				}
				else if (OSInfo.Version.Minor == 90)
				{
					WindowsME = true;
				}
			}
			else if (OSInfo.Platform == PlatformID.Win32NT)
			{
				if (OSInfo.Version.Major == 4)
				{
					WindowsNT4 = true;
				}
				else if (OSInfo.Version.Major == 5 && OSInfo.Version.Minor == 0)
				{
					Windows2000 = true;
				}
				else
				{
					WindowsXP = true;
				}
			}
			return true;
		}

		/// <summary>
		/// What an installer did: on a first start, with no Options key yet, the keys that the
		/// profile, cookie and login dialogs open are made, and the first-run branch of Form1_Load
		/// and the Firefox notice are set to run once.
		/// </summary>
		private void CreateFirstRunKeys()
		{
			RegistryKey QueryOptions;
			// The Options key itself marks that the program has run before. SetOptionValue below
			// creates it, so the next start returns here at once.
			QueryOptions = Registry.CurrentUser.OpenSubKey(OptionsRegistryKey);
			if (QueryOptions != null)
			{
				QueryOptions.Close();
				return;
			}
			// CreateSubKey opens or creates each key; Close releases the handle it returns
			// straight away.
			Registry.CurrentUser.CreateSubKey(ProgramRegistryKey + "\\Mozilla").Close();
			Registry.CurrentUser.CreateSubKey(ProgramRegistryKey + "\\Firefox").Close();
			Registry.CurrentUser.CreateSubKey(ProgramRegistryKey + "\\Mozilla Profiles").Close();
			Registry.CurrentUser.CreateSubKey(ProgramRegistryKey + "\\Firefox Profiles").Close();
			SetOptionValue("First Run", 1);
			SetOptionValue("Firefox Notice", 1);
		}

		/// <summary>
		/// The DWORD of that name under the Options key; 0 when it is absent or not a DWORD.
		/// </summary>
		private int GetOptionValue(string OptionName)
		{
			return GetRegistryValue(OptionsRegistryKey, OptionName);
		}

		private int GetRegistryValue(string SubKey, string ValueName)
		{
			// The (int) unboxing throws for an absent value, which is null, and for a value that
			// isn't a DWORD. Both are caught and give 0, so a result of 0 can't tell "absent" from
			// a stored 0.
			int Value = 0;
			RegistryKey QueryOptions;
			QueryOptions = Registry.CurrentUser.OpenSubKey(SubKey);
			if (QueryOptions == null)
			{
				// A missing key also gives 0, so every option that was never saved reads as off.
				return 0;
			}
			try
			{
				Value = (int)QueryOptions.GetValue(ValueName);
			}
			catch
			{
			}
			QueryOptions.Close();
			return Value;
		}

		/// <summary>
		/// Writes an option under the Options key: an int as a DWORD, a string as a string.
		/// </summary>
		private void SetOptionValue(string OptionName, object Value)
		{
			RegistryKey Options;
			// CreateSubKey opens the key if it exists and creates it otherwise, so the first
			// option ever written makes the Options key.
			Options = Registry.CurrentUser.CreateSubKey(OptionsRegistryKey);
			Options.SetValue(OptionName, Value);
			Options.Close();
		}

		/// <summary>
		/// Saves an option box as 1 or 0 once the form has loaded; while SetCleaningOptions fills
		/// the boxes nothing is written.
		/// </summary>
		private void SaveOption(string OptionName, bool Checked)
		{
			// Returning here is what stops SetCleaningOptions' box changes from being written
			// straight back to the registry.
			if (Loading)
			{
				return;
			}
			if (Checked)
			{
				SetOptionValue(OptionName, 1);
			}
			else
			{
				SetOptionValue(OptionName, 0);
			}
		}

		/// <summary>
		/// Loads the Opera page's options into its boxes, as SetCleaningOptions does for the
		/// others, and shows the data directory.
		/// </summary>
		private void SetOperaCleaningOptions()
		{
			opera_data_directory_label.Text = OperaPathName;
			// Boxes and Names are parallel arrays: box i is read from name i. For example index 8,
			// opera_close_checkbox, is read from "Clean Opera Items at Opera Close".
			CheckBox[] Boxes = OperaOptionBoxes();
			string[] Names = OperaOptionNames();
			int Value;
			for (int i = 0; i < Boxes.Length; i++)
			{
				Value = GetOptionValue(Names[i]);
				// Any value other than 1, an absent option included, leaves the box unchecked.
				if (Value == 1)
				{
					Boxes[i].Checked = true;
				}
				else
				{
					Boxes[i].Checked = false;
				}
			}
		}

		private CheckBox[] OperaOptionBoxes()
		{
			// The order has to match OperaOptionNames index for index, or the boxes load from the
			// wrong options.
			return new CheckBox[] { clean_opera_cache_checkbox, clean_opera_history_checkbox, clean_opera_cookies_checkbox, clean_opera_typed_urls_checkbox, clean_opera_download_history_checkbox, clean_opera_sessions_checkbox, clean_opera_sites_checkbox, opera_windows_start_checkbox, opera_close_checkbox, opera_windows_shutdown_checkbox };
		}

		private string[] OperaOptionNames()
		{
			return new string[] { "Clean Opera Cache", "Clean Opera History", "Clean Opera Cookies", "Clean Opera Typed URLs", "Clean Opera Download History", "Clean Opera Sessions", "Clean Opera Visited Sites", "Clean Opera Items at Windows Start", "Clean Opera Items at Opera Close", "Clean Opera Items at Windows Shutdown" };
		}

		/// <summary>
		/// The first activation after loading hides the window to the tray when "Minimize to tray
		/// at startup" or stealth mode is on; later activations do nothing.
		/// </summary>
		private void MinimizeOnStartup(object sender, System.EventArgs e)
		{
			// The flag is set before the hide, so the Activated event that Hide_Click may cause
			// does nothing more.
			if (StartupActivated)
			{
				return;
			}
			StartupActivated = true;
			if (MinimizeToTrayAtStartup || StealthMode)
			{
				Hide_Click(sender, e);
			}
		}

		/// <summary>
		/// Refreshes what the selected page lists from the registry. The Opera notice is shown
		/// once, the first time the Opera page opens while no data directory is known.
		/// </summary>
		private void Tab_Selected(object sender, System.EventArgs e)
		{
			if (tabControl1.SelectedTab == MozillaPage)
			{
				// The profile lists are read again on every visit, so profiles added or removed in
				// the ManageProfiles dialog show up. ReadProfiles keeps the selection when the
				// profile still exists.
				ReadProfiles(mozilla_profiles_listbox, "Mozilla");
			}
			else if (tabControl1.SelectedTab == FirefoxPage)
			{
				ReadProfiles(firefox_profiles_listbox, "Firefox");
			}
			else if (tabControl1.SelectedTab == AdditivesPage)
			{
				AdditivesTabSelected();
			}
			else if (tabControl1.SelectedTab == OperaPage)
			{
				opera_data_directory_label.Text = OperaPathName;
				// The notice appears only while no Opera folder is known and "Opera Notice" is
				// still 0. Setting it to 1 makes the notice appear once.
				if (OperaDisabled && GetOptionValue("Opera Notice") == 0)
				{
					ShowInColorScheme(new OperaNotice());
					SetOptionValue("Opera Notice", 1);
				}
			}
		}

		private void clean_recent_checkbox_CheckedChanged(object sender, System.EventArgs e)
		{
			// Each handler below stores its box under a fixed option name that the loader reads
			// back. Renaming one makes existing users lose that saved setting.
			SaveOption("Clean Recent Documents", clean_recent_checkbox.Checked);
		}

		private void clean_run_checkbox_CheckedChanged(object sender, System.EventArgs e)
		{
			SaveOption("Clean Start Run History", clean_run_checkbox.Checked);
		}

		private void clean_search_checkbox_CheckedChanged(object sender, System.EventArgs e)
		{
			SaveOption("Clean Search History", clean_search_checkbox.Checked);
		}

		private void clean_temp_checkbox_CheckedChanged(object sender, System.EventArgs e)
		{
			SaveOption("Clean User Temp Directory", clean_temp_checkbox.Checked);
		}

		private void clean_windows_temp_checkbox_CheckedChanged(object sender, System.EventArgs e)
		{
			SaveOption("Clean Windows Temp Directory", clean_windows_temp_checkbox.Checked);
		}

		private void clean_root_temp_checkbox_CheckedChanged(object sender, System.EventArgs e)
		{
			SaveOption("Clean Root Temp Directory", clean_root_temp_checkbox.Checked);
		}

		private void clean_MRU_checkbox_CheckedChanged(object sender, System.EventArgs e)
		{
			SaveOption("Clean MRUs", clean_MRU_checkbox.Checked);
		}

		private void empty_recycle_checkbox_CheckedChanged(object sender, System.EventArgs e)
		{
			SaveOption("Clean Recycle Bin", empty_recycle_checkbox.Checked);
		}

		private void clean_media_player_checkbox_CheckedChanged(object sender, System.EventArgs e)
		{
			SaveOption("Clean Media Player", clean_media_player_checkbox.Checked);
		}

		private void clean_word_pad_checkbox_CheckedChanged(object sender, System.EventArgs e)
		{
			SaveOption("Clean Word Pad", clean_word_pad_checkbox.Checked);
		}

		private void clear_clipboard_checkbox_CheckedChanged(object sender, System.EventArgs e)
		{
			SaveOption("Clear Clipboard", clear_clipboard_checkbox.Checked);
		}

		private void ms_word_checkbox_CheckedChanged(object sender, System.EventArgs e)
		{
			SaveOption("Clean Microsoft Word", ms_word_checkbox.Checked);
		}

		private void ms_excel_checkbox_CheckedChanged(object sender, System.EventArgs e)
		{
			SaveOption("Clean Microsoft Excel", ms_excel_checkbox.Checked);
		}

		private void ms_access_checkbox_CheckedChanged(object sender, System.EventArgs e)
		{
			SaveOption("Clean Microsoft Access", ms_access_checkbox.Checked);
		}

		private void ms_powerpoint_checkbox_CheckedChanged(object sender, System.EventArgs e)
		{
			SaveOption("Clean Microsoft Powerpoint", ms_powerpoint_checkbox.Checked);
		}

		private void ms_project_checkbox_CheckedChanged(object sender, System.EventArgs e)
		{
			SaveOption("Clean Microsoft Project", ms_project_checkbox.Checked);
		}

		private void ms_outlook_checkbox_CheckedChanged(object sender, System.EventArgs e)
		{
			SaveOption("Clean Microsoft Outlook", ms_outlook_checkbox.Checked);
		}

		private void windows_start_checkbox_CheckedChanged(object sender, System.EventArgs e)
		{
			// These "at" boxes are read when cleaning starts, not kept in fields: the Start and
			// Shutdown ones by CleanAll through Chosen, and the "Browser Close" ones by
			// BrowserExit.
			SaveOption("Clean Windows Items at Windows Start", windows_start_checkbox.Checked);
		}

		private void windows_shutdown_checkbox_CheckedChanged(object sender, System.EventArgs e)
		{
			SaveOption("Clean Windows Items at Windows Shutdown", windows_shutdown_checkbox.Checked);
		}

		private void windows_close_checkbox_CheckedChanged(object sender, System.EventArgs e)
		{
			SaveOption("Clean Windows Items at Browser Close", windows_close_checkbox.Checked);
		}

		private void windows_app_start_checkbox_CheckedChanged(object sender, System.EventArgs e)
		{
			SaveOption("Clean Windows Applications at Windows Start", windows_app_start_checkbox.Checked);
		}

		private void windows_app_shutdown_checkbox_CheckedChanged(object sender, System.EventArgs e)
		{
			SaveOption("Clean Windows Applications at Windows Shutdown", windows_app_shutdown_checkbox.Checked);
		}

		private void windows_app_close_checkbox_CheckedChanged(object sender, System.EventArgs e)
		{
			SaveOption("Clean Windows Applications at Browser Close", windows_app_close_checkbox.Checked);
		}

		/// <summary>
		/// The item and application boxes of the Windows page, without the "Clean ... at" boxes.
		/// </summary>
		private CheckBox[] WindowsOptionBoxes()
		{
			// The order doesn't matter here, because the select and deselect buttons are the only
			// users and treat every box the same way.
			return new CheckBox[] { clean_recent_checkbox, clean_run_checkbox, clean_search_checkbox, clean_temp_checkbox, clean_windows_temp_checkbox, clean_root_temp_checkbox, clean_MRU_checkbox, empty_recycle_checkbox, clean_media_player_checkbox, clean_word_pad_checkbox, clear_clipboard_checkbox, ms_word_checkbox, ms_excel_checkbox, ms_access_checkbox, ms_powerpoint_checkbox, ms_project_checkbox, ms_outlook_checkbox };
		}

		/// <summary>
		/// A box that SetCleaningOptions greyed out (a root temp folder that doesn't exist) stays
		/// unchecked.
		/// </summary>
		private void select_windows_button_Click(object sender, System.EventArgs e)
		{
			foreach (CheckBox Box in WindowsOptionBoxes())
			{
				if (Box.Enabled)
				{
					// Checking a box raises its CheckedChanged handler, so each box saves itself
					// as it changes.
					Box.Checked = true;
				}
			}
		}

		private void deselect_windows_button_Click(object sender, System.EventArgs e)
		{
			foreach (CheckBox Box in WindowsOptionBoxes())
			{
				Box.Checked = false;
			}
		}

		private void run_additives_checkbox_CheckedChanged_1(object sender, System.EventArgs e)
		{
			// Each of these handlers also copies the box into a field that other code reads. The
			// field is set even while Loading, so loading the boxes also sets RunAdditives,
			// HideToTray, CreateLogFiles, DoNotDeleteFiles and the rest.
			SaveOption("Run Additives", run_additives_checkbox.Checked);
			RunAdditives = run_additives_checkbox.Checked;
		}

		private void hide_to_tray_checkbox_CheckedChanged_1(object sender, System.EventArgs e)
		{
			SaveOption("Hide to Tray", hide_to_tray_checkbox.Checked);
			HideToTray = hide_to_tray_checkbox.Checked;
		}

		private void create_logs_checkbox_CheckedChanged(object sender, System.EventArgs e)
		{
			SaveOption("Create Log Files", create_logs_checkbox.Checked);
			CreateLogFiles = create_logs_checkbox.Checked;
		}

		private void do_not_delete_files_checkbox_CheckedChanged(object sender, System.EventArgs e)
		{
			SaveOption("Do Not Delete Files", do_not_delete_files_checkbox.Checked);
			DoNotDeleteFiles = do_not_delete_files_checkbox.Checked;
		}

		private void minimize_to_tray_at_startup_checkbox_CheckedChanged_1(object sender, System.EventArgs e)
		{
			SaveOption("Minimize to Tray at Startup", minimize_to_tray_at_startup_checkbox.Checked);
			MinimizeToTrayAtStartup = minimize_to_tray_at_startup_checkbox.Checked;
		}

		private void show_splash_checkbox_CheckedChanged_1(object sender, System.EventArgs e)
		{
			SaveOption("Show Splash Screen", show_splash_checkbox.Checked);
			ShowFinishSplash = show_splash_checkbox.Checked;
		}

		private void clean_at_shutdown_checkbox_CheckedChanged_1(object sender, System.EventArgs e)
		{
			SaveOption("Clean at Windows Shutdown", clean_at_shutdown_checkbox.Checked);
			CleanAtShutdown = clean_at_shutdown_checkbox.Checked;
		}

		/// <summary>
		/// The count is read from the control when a file is wiped, and written to the registry
		/// only in Exit_Click.
		/// </summary>
		private void number_of_wipes_numericupdown_ValueChanged(object sender, System.EventArgs e)
		{
		}

		private void mozilla_delay_numericupdown_ValueChanged(object sender, System.EventArgs e)
		{
			if (Loading == false)
			{
				// Saved as whole seconds. BrowserExit reads the control again at each browser
				// exit, so a change applies to the next one.
				SetOptionValue("Mozilla Delay", (int)mozilla_delay_numericupdown.Value);
			}
		}

		private void firefox_delay_numericupdown_ValueChanged(object sender, System.EventArgs e)
		{
			if (Loading == false)
			{
				SetOptionValue("Firefox Delay", (int)firefox_delay_numericupdown.Value);
			}
		}

		private void opera_delay_numericupdown_ValueChanged(object sender, System.EventArgs e)
		{
			if (Loading == false)
			{
				SetOptionValue("Opera Delay", (int)opera_delay_numericupdown.Value);
			}
		}

		private void version_1_radiobutton_CheckedChanged(object sender, System.EventArgs e)
		{
			// Each radio writes its own number only when it becomes checked, so the radio being
			// unchecked writes nothing. The values saved are 1, 8, 9, and 7 for the 8plus radio.
			if (version_1_radiobutton.Checked && Loading == false)
			{
				SetOptionValue("Firefox Version", 1);
			}
		}

		private void version_8_radiobutton_CheckedChanged(object sender, System.EventArgs e)
		{
			if (version_8_radiobutton.Checked && Loading == false)
			{
				SetOptionValue("Firefox Version", 8);
			}
		}

		private void version_8plus_radiobutton_CheckedChanged(object sender, System.EventArgs e)
		{
			if (version_8plus_radiobutton.Checked && Loading == false)
			{
				SetOptionValue("Firefox Version", 7);
			}
		}

		private void version_9_radiobutton_CheckedChanged(object sender, System.EventArgs e)
		{
			if (version_9_radiobutton.Checked && Loading == false)
			{
				SetOptionValue("Firefox Version", 9);
			}
		}

		/// <summary>
		/// Turns secure wiping on or off with the controls that go with it, as SetCleaningOptions
		/// does.
		/// </summary>
		private void secure_wiping_checkbox_CheckedChanged(object sender, System.EventArgs e)
		{
			SecureWiping = secure_wiping_checkbox.Checked;
			// The scheme radios and the pass count are enabled only while wiping is on;
			// SaveSecureWiping then stores the whole state as one number.
			specific_number_radiobutton.Enabled = SecureWiping;
			dod_radiobutton.Enabled = SecureWiping;
			gutmann_radiobutton.Enabled = SecureWiping;
			number_of_wipes_numericupdown.Enabled = SecureWiping;
			SaveSecureWiping();
		}

		private void specific_number_radiobutton_CheckedChanged(object sender, System.EventArgs e)
		{
			// Only the radio becoming checked acts, so each switch of scheme saves once.
			if (specific_number_radiobutton.Checked)
			{
				SecureWipingScheme = "Single";
				SaveSecureWiping();
			}
		}

		private void dod_radiobutton_CheckedChanged(object sender, System.EventArgs e)
		{
			if (dod_radiobutton.Checked)
			{
				SecureWipingScheme = "DoD";
				SaveSecureWiping();
			}
		}

		private void gutmann_radiobutton_CheckedChanged(object sender, System.EventArgs e)
		{
			if (gutmann_radiobutton.Checked)
			{
				SecureWipingScheme = "Gutmann";
				SaveSecureWiping();
			}
		}

		/// <summary>
		/// "Secure Wiping" as SetCleaningOptions reads it: 0 off, 1 on with no scheme chosen, 2
		/// Single, 3 DoD, 4 Gutmann.
		/// </summary>
		private void SaveSecureWiping()
		{
			if (Loading)
			{
				return;
			}
			// Example: with wiping on and the DoD radio checked, Value goes 0 → 1 → 3. With wiping
			// off, 0 is saved whichever radio is checked, and SetCleaningOptions then leaves the
			// scheme unchosen.
			int Value = 0;
			if (SecureWiping)
			{
				Value = 1;
				if (specific_number_radiobutton.Checked)
				{
					Value = 2;
				}
				else if (dod_radiobutton.Checked)
				{
					Value = 3;
				}
				else if (gutmann_radiobutton.Checked)
				{
					Value = 4;
				}
			}
			SetOptionValue("Secure Wiping", Value);
		}

		private void cleancache_scheme_radiobutton_CheckedChanged_1(object sender, System.EventArgs e)
		{
			SelectColorScheme(cleancache_scheme_radiobutton, "CleanMOCache", 0);
		}

		private void blue_scheme_radiobutton_CheckedChanged_1(object sender, System.EventArgs e)
		{
			SelectColorScheme(blue_scheme_radiobutton, "Blue", 1);
		}

		private void green_scheme_radiobutton_CheckedChanged(object sender, System.EventArgs e)
		{
			SelectColorScheme(green_scheme_radiobutton, "Green", 2);
		}

		private void grey_scheme_radiobutton_CheckedChanged_1(object sender, System.EventArgs e)
		{
			SelectColorScheme(grey_scheme_radiobutton, "Gray", 3);
		}

		private void SelectColorScheme(RadioButton SchemeButton, string Scheme, int Value)
		{
			// Both radios of a switch raise CheckedChanged, and the one going unchecked returns
			// here. The saved number is 0 for CleanMOCache, 1 Blue, 2 Green and 3 Gray.
			if (SchemeButton.Checked == false)
			{
				return;
			}
			ColorScheme = Scheme;
			if (Loading == false)
			{
				SetOptionValue("CleanMOCache Color Scheme", Value);
			}
			// Every tab page is repainted at once. Dialogs take the scheme when they open, through
			// ShowInColorScheme.
			foreach (TabPage Page in tabControl1.TabPages)
			{
				Page.BackColor = SchemeColor();
			}
		}

		/// <summary>
		/// The background of each scheme, as ManageProfiles colours AddProfile.
		/// </summary>
		private Color SchemeColor()
		{
			// The names tested here must match the strings the scheme radios pass in; "Gray" is
			// spelled with an a.
			if (ColorScheme == "Blue")
			{
				return Color.LightSkyBlue;
			}
			else if (ColorScheme == "Green")
			{
				return Color.LightGreen;
			}
			else if (ColorScheme == "Gray")
			{
				return Color.LightGray;
			}
			return Color.GhostWhite;
		}

		private DialogResult ShowInColorScheme(Form Dialog)
		{
			// The colour is set before the modal ShowDialog call, which returns only when the
			// dialog closes and gives its result back to the caller.
			Dialog.BackColor = SchemeColor();
			return Dialog.ShowDialog();
		}

		/// <summary>
		/// Running at Windows startup puts the program's shortcut into the Startup folder, with the
		/// argument that the chosen start-up radio needs; unchecking removes it.
		/// </summary>
		private void run_at_windows_start_checkbox_CheckedChanged_1(object sender, System.EventArgs e)
		{
			SaveOption("Run at Windows Startup", run_at_windows_start_checkbox.Checked);
			RunAtStartup = run_at_windows_start_checkbox.Checked;
			// The start-up radios are enabled even while Loading; only the shortcut file is left
			// alone until loading is over.
			no_clean_radiobutton.Enabled = RunAtStartup;
			clean_at_startup_radiobutton.Enabled = RunAtStartup;
			clean_at_startup_then_exit_radiobutton.Enabled = RunAtStartup;
			if (Loading)
			{
				return;
			}
			if (RunAtStartup)
			{
				WriteStartupShortcut();
			}
			else
			{
				try
				{
					// File.Delete doesn't throw for a missing file; the catch covers other
					// failures, such as a folder that can't be written.
					File.Delete(StartupPathName + "\\CleanMOCache.lnk");
				}
				catch
				{
				}
			}
		}

		private void no_clean_radiobutton_CheckedChanged(object sender, System.EventArgs e)
		{
			StartupRadioChanged("Do Not Clean at Windows Start", no_clean_radiobutton);
		}

		private void clean_at_startup_radiobutton_CheckedChanged(object sender, System.EventArgs e)
		{
			StartupRadioChanged("Clean at Windows Start", clean_at_startup_radiobutton);
		}

		private void clean_at_startup_then_exit_radiobutton_CheckedChanged(object sender, System.EventArgs e)
		{
			StartupRadioChanged("Clean at Windows Start then Exit", clean_at_startup_then_exit_radiobutton);
		}

		private void StartupRadioChanged(string OptionName, RadioButton StartupButton)
		{
			SaveOption(OptionName, StartupButton.Checked);
			// CleanAtStartup is worked out from both clean radios whichever one fired, so it is
			// false only when "Do not clean" is the checked radio.
			CleanAtStartup = clean_at_startup_radiobutton.Checked || clean_at_startup_then_exit_radiobutton.Checked;
			// The shortcut is rewritten only for the radio being checked, so its argument follows
			// the new choice while the old radio's handler does nothing.
			if (StartupButton.Checked && RunAtStartup && Loading == false)
			{
				WriteStartupShortcut();
			}
		}

		private void WriteStartupShortcut()
		{
			IWshRuntimeLibrary.WshShell Shell = new IWshRuntimeLibrary.WshShell();
			IWshRuntimeLibrary.IWshShortcut Shortcut;
			// CreateShortcut returns a shortcut object for the path whether or not the file
			// exists, and Save then writes it, replacing any existing file.
			Shortcut = (IWshRuntimeLibrary.IWshShortcut)Shell.CreateShortcut(StartupPathName + "\\CleanMOCache.lnk");
			Shortcut.TargetPath = Application.ExecutablePath;
			Shortcut.WorkingDirectory = InstallPathName;
			// The start-up choice travels as the shortcut's argument: "clean", "CLEANTHENEXIT", or
			// none for "Do not clean".
			if (clean_at_startup_radiobutton.Checked)
			{
				Shortcut.Arguments = "clean";
			}
			else if (clean_at_startup_then_exit_radiobutton.Checked)
			{
				Shortcut.Arguments = "CLEANTHENEXIT";
			}
			else
			{
				Shortcut.Arguments = "";
			}
			try
			{
				Shortcut.Save();
			}
			catch (Exception Error)
			{
				MessageBox.Show("The startup shortcut could not be saved: " + Error.Message, Version);
			}
		}

		/// <summary>
		/// Stealth mode hides the tray icon; CTRL + ALT + the stealth letter brings the window back.
		/// </summary>
		private void stealth_mode_checkbox_CheckedChanged(object sender, System.EventArgs e)
		{
			SaveOption("Stealth Mode", stealth_mode_checkbox.Checked);
			StealthMode = stealth_mode_checkbox.Checked;
			if (Loading)
			{
				return;
			}
			if (StealthMode)
			{
				// The tray icon is hidden only after loading. The hot key is registered in both
				// cases: RegisterStealthKey always removes the old key first, and registers a new
				// one only in stealth mode.
				m_notifyicon.Visible = false;
			}
			else
			{
				m_notifyicon.Visible = true;
			}
			RegisterStealthKey();
		}

		private void stealth_letter_combobox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (Loading)
			{
				return;
			}
			// The letter is saved as a string value and the key is registered again at once, so
			// the new letter replaces the old one.
			SetOptionValue("Stealth Letter", stealth_letter_combobox.Text);
			RegisterStealthKey();
		}

		/// <summary>
		/// In stealth mode, registers CTRL + ALT + the stealth letter as the hot key, in place of
		/// the one registered before.
		/// </summary>
		private void RegisterStealthKey()
		{
			if (hotKeySet)
			{
				// Unregistering first means changing the letter, or leaving stealth mode, never
				// leaves the old key active.
				User32_UnregisterHotKey(Handle, STEALTH_HOTKEY_ID);
				hotKeySet = false;
			}
			if (StealthMode && stealth_letter_combobox.Text.Length == 1)
			{
				// Keys letter values equal the uppercase character codes, so the text "k" becomes
				// 'K', then Keys.K, and with Control | Alt the hot key is CTRL + ALT + K.
				// hotKeySet is true only if registration succeeded.
				hotKeySet = User32_RegisterHotKey(Handle, STEALTH_HOTKEY_ID, KeyModifiers.Control | KeyModifiers.Alt, (Keys)Char.ToUpper(stealth_letter_combobox.Text[0]));
			}
		}

		private void OnHotKeyPress(object sender, System.EventArgs e)
		{
			// The hot key restores the window in the same way as a double-click on the tray icon.
			m_notifyicon_DoubleClick(sender, e);
		}

		private void hide_button_Click(object sender, System.EventArgs e)
		{
			Hide_Click(sender, e);
		}

		private void exit_button_Click(object sender, System.EventArgs e)
		{
			Exit_Click(sender, e);
		}

		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			OpenWithUserProgram(HomePage);
		}

		/// <summary>
		/// Opens a page or a file (a log, an additive) in the program the user has for it: through
		/// Windows' file associations, or elsewhere through the desktop's xdg-open, which gets the
		/// path with slashes.
		/// </summary>
		private void OpenWithUserProgram(string FileName)
		{
			try
			{
				// Example: on Unix, C:\x\y.log is passed as "C:/x/y.log". The quotes keep a path
				// with spaces as one argument.
				if (Environment.OSVersion.Platform == PlatformID.Unix)
				{
					Process.Start("xdg-open", "\"" + FileName.Replace('\\', '/') + "\"");
				}
				else
				{
					// With a bare path or address, Process.Start goes through the shell's file
					// associations. Any failure is shown rather than thrown.
					Process.Start(FileName);
				}
			}
			catch (Exception Error)
			{
				MessageBox.Show("Could not open " + FileName + ": " + Error.Message, Version);
			}
		}

		/// <summary>
		/// Lists the profile names saved under "<browser> Profiles", keeping the selected one.
		/// </summary>
		private void ReadProfiles(ListBox ProfilesListBox, string BrowserName)
		{
			// The selection is kept before the list is cleared and restored only if the same name
			// is still listed. An absent key leaves the list empty.
			object Selected = ProfilesListBox.SelectedItem;
			ProfilesListBox.Items.Clear();
			RegistryKey Profiles;
			Profiles = Registry.CurrentUser.OpenSubKey(ProgramRegistryKey + "\\" + BrowserName + " Profiles");
			if (Profiles == null)
			{
				return;
			}
			foreach (string Profile in Profiles.GetValueNames())
			{
				ProfilesListBox.Items.Add(Profile);
			}
			Profiles.Close();
			if (Selected != null && ProfilesListBox.Items.Contains(Selected))
			{
				ProfilesListBox.SelectedItem = Selected;
			}
		}

		private string GetProfilePath(string BrowserName, string Profile)
		{
			// Returns "" when the key is absent. When the value is absent, the cast of null gives
			// null; CleanProfile treats both as a missing folder.
			string PathName = "";
			RegistryKey Profiles;
			Profiles = Registry.CurrentUser.OpenSubKey(ProgramRegistryKey + "\\" + BrowserName + " Profiles");
			if (Profiles == null)
			{
				return "";
			}
			try
			{
				PathName = (string)Profiles.GetValue(Profile);
			}
			catch
			{
			}
			Profiles.Close();
			return PathName;
		}

		private void mozilla_set_profile_button_Click(object sender, System.EventArgs e)
		{
			ManageBrowserProfiles("Mozilla", mozilla_profiles_listbox);
		}

		private void firefox_set_profile_button_Click(object sender, System.EventArgs e)
		{
			ManageBrowserProfiles("Firefox", firefox_profiles_listbox);
		}

		private void ManageBrowserProfiles(string BrowserName, ListBox ProfilesListBox)
		{
			ManageProfiles ProfilesDialog = new ManageProfiles();
			ProfilesDialog.BrowserName = BrowserName;
			ProfilesDialog.AppDataPathName = AppDataPathName;
			ProfilesDialog.Version = Version;
			// ColorScheme is set as a static on the dialog class, the other settings on this
			// instance. The list is read again after the dialog closes, whatever its result.
			ManageProfiles.ColorScheme = ColorScheme;
			ShowInColorScheme(ProfilesDialog);
			ReadProfiles(ProfilesListBox, BrowserName);
		}

		private CheckBox[] MozillaOptionBoxes()
		{
			return new CheckBox[] { clean_mozilla_cache_checkbox, clean_mozilla_history_checkbox, clean_mozilla_cookies_checkbox, clean_mozilla_autocomplete_checkbox, clean_mozilla_password_checkbox, clean_mozilla_typed_urls_checkbox };
		}

		private CheckBox[] FirefoxOptionBoxes()
		{
			return new CheckBox[] { clean_firefox_cache_checkbox, clean_firefox_history_checkbox, clean_firefox_cookies_checkbox, clean_firefox_autocomplete_checkbox, clean_firefox_password_checkbox, clean_firefox_typed_urls_checkbox };
		}

		/// <summary>
		/// Keeps the selected profile and its folder, and shows that profile's own options: the
		/// boxes are cleared first, so a profile with none saved shows none.
		/// </summary>
		private void MozillaProfileSelected(object sender, System.EventArgs e)
		{
			// The profile fields are cleared first, so deselecting leaves no stale profile for the
			// cookie, login and clean buttons to use.
			MozillaProfile = "";
			MozillaProfilePath = "";
			if (mozilla_profiles_listbox.SelectedIndex < 0)
			{
				return;
			}
			MozillaProfile = mozilla_profiles_listbox.SelectedItem.ToString();
			MozillaProfilePath = GetProfilePath("Mozilla", MozillaProfile);
			foreach (CheckBox Box in MozillaOptionBoxes())
			{
				Box.Checked = false;
			}
			SetMozillaCleaningOptions(MozillaProfile);
		}

		private void FirefoxProfileSelected(object sender, System.EventArgs e)
		{
			FirefoxProfile = "";
			FirefoxProfilePath = "";
			if (firefox_profiles_listbox.SelectedIndex < 0)
			{
				return;
			}
			FirefoxProfile = firefox_profiles_listbox.SelectedItem.ToString();
			FirefoxProfilePath = GetProfilePath("Firefox", FirefoxProfile);
			foreach (CheckBox Box in FirefoxOptionBoxes())
			{
				Box.Checked = false;
			}
			SetFirefoxCleaningOptions(FirefoxProfile);
		}

		/// <summary>
		/// Saves the selected profile's options, and the three "Clean Mozilla Items at" boxes as
		/// the global options SetCleaningOptions reads.
		/// </summary>
		private void MozillaOptionChanged(object sender, System.EventArgs e)
		{
			// Per-profile options are saved only when a profile is selected, while the three "at"
			// boxes are saved in every case.
			SaveProfileOptions("Mozilla", MozillaProfile, MozillaOptionBoxes());
			SaveOption("Clean Mozilla Items at Windows Start", mozilla_windows_start_checkbox.Checked);
			SaveOption("Clean Mozilla Items at Mozilla Close", mozilla_close_checkbox.Checked);
			SaveOption("Clean Mozilla Items at Windows Shutdown", mozilla_windows_shutdown_checkbox.Checked);
			ChangedMozillaOption = true;
		}

		private void FirefoxOptionChanged(object sender, System.EventArgs e)
		{
			SaveProfileOptions("Firefox", FirefoxProfile, FirefoxOptionBoxes());
			SaveOption("Clean Firefox Items at Windows Start", firefox_windows_start_checkbox.Checked);
			SaveOption("Clean Firefox Items at Firefox Close", firefox_close_checkbox.Checked);
			SaveOption("Clean Firefox Items at Windows Shutdown", firefox_windows_shutdown_checkbox.Checked);
			ChangedFirefoxOption = true;
		}

		private void SaveProfileOptions(string BrowserName, string Profile, CheckBox[] Boxes)
		{
			// With no profile selected there is no key to save under, so nothing is written.
			if (Profile == "")
			{
				return;
			}
			RegistryKey Options;
			// Example: with profile default and Boxes[4], the password box, checked, the value
			// "Clean Mozilla Logins" = 1 is written under Mozilla\default\Options. The order of
			// Boxes has to match ProfileOptionNames.
			Options = Registry.CurrentUser.CreateSubKey(ProgramRegistryKey + "\\" + BrowserName + "\\" + Profile + "\\Options");
			for (int i = 0; i < Boxes.Length; i++)
			{
				if (Boxes[i].Checked)
				{
					Options.SetValue("Clean " + BrowserName + " " + ProfileOptionNames[i], 1);
				}
				else
				{
					Options.SetValue("Clean " + BrowserName + " " + ProfileOptionNames[i], 0);
				}
			}
			Options.Close();
		}

		private void mozilla_close_checkbox_CheckedChanged(object sender, System.EventArgs e)
		{
			// Only the delay label and control follow this box here; its saved value comes from
			// MozillaOptionChanged.
			CleanAtMozillaShutdown = mozilla_close_checkbox.Checked;
			mozilla_delay_label.Enabled = CleanAtMozillaShutdown;
			mozilla_delay_numericupdown.Enabled = CleanAtMozillaShutdown;
		}

		private void firefox_close_checkbox_CheckedChanged(object sender, System.EventArgs e)
		{
			CleanAtFirefoxShutdown = firefox_close_checkbox.Checked;
			firefox_delay_label.Enabled = CleanAtFirefoxShutdown;
			firefox_delay_numericupdown.Enabled = CleanAtFirefoxShutdown;
		}

		private void opera_close_checkbox_CheckedChanged(object sender, System.EventArgs e)
		{
			// Opera's close box both saves itself and enables Opera's delay, since Opera has no
			// per-profile handler.
			SaveOption("Clean Opera Items at Opera Close", opera_close_checkbox.Checked);
			CleanAtOperaShutdown = opera_close_checkbox.Checked;
			opera_delay_label.Enabled = CleanAtOperaShutdown;
			opera_delay_numericupdown.Enabled = CleanAtOperaShutdown;
		}

		private void opera_windows_start_checkbox_CheckedChanged(object sender, System.EventArgs e)
		{
			SaveOption("Clean Opera Items at Windows Start", opera_windows_start_checkbox.Checked);
		}

		private void opera_windows_shutdown_checkbox_CheckedChanged(object sender, System.EventArgs e)
		{
			SaveOption("Clean Opera Items at Windows Shutdown", opera_windows_shutdown_checkbox.Checked);
		}

		private void clean_opera_cache_checkbox_CheckedChanged(object sender, System.EventArgs e)
		{
			SaveOption("Clean Opera Cache", clean_opera_cache_checkbox.Checked);
		}

		private void clean_opera_history_checkbox_CheckedChanged(object sender, System.EventArgs e)
		{
			SaveOption("Clean Opera History", clean_opera_history_checkbox.Checked);
		}

		private void clean_opera_cookies_checkbox_CheckedChanged(object sender, System.EventArgs e)
		{
			SaveOption("Clean Opera Cookies", clean_opera_cookies_checkbox.Checked);
		}

		private void clean_opera_typed_urls_checkbox_CheckedChanged(object sender, System.EventArgs e)
		{
			SaveOption("Clean Opera Typed URLs", clean_opera_typed_urls_checkbox.Checked);
		}

		private void clean_opera_download_history_checkbox_CheckedChanged(object sender, System.EventArgs e)
		{
			SaveOption("Clean Opera Download History", clean_opera_download_history_checkbox.Checked);
		}

		private void clean_opera_sessions_checkbox_CheckedChanged(object sender, System.EventArgs e)
		{
			SaveOption("Clean Opera Sessions", clean_opera_sessions_checkbox.Checked);
		}

		private void clean_opera_sites_checkbox_CheckedChanged(object sender, System.EventArgs e)
		{
			SaveOption("Clean Opera Visited Sites", clean_opera_sites_checkbox.Checked);
		}

		/// <summary>
		/// The cookie and login dialogs need a profile; with none selected the user is told so.
		/// </summary>
		private bool ProfileSelected(string Profile, string BrowserName)
		{
			if (Profile == "")
			{
				// Every cookie, login and clean button for Mozilla and Firefox calls this first,
				// so none of them runs with an empty profile.
				MessageBox.Show("Please select a " + BrowserName + " profile first", Version);
				return false;
			}
			return true;
		}

		private void mozilla_cookies_button_Click(object sender, System.EventArgs e)
		{
			if (ProfileSelected(MozillaProfile, "Mozilla"))
			{
				// The dialogs get their profile, folder and scheme through static fields, which
				// have to be set before the instance is created.
				MozillaCookies.Profile = MozillaProfile;
				MozillaCookies.Path = MozillaProfilePath;
				MozillaCookies.ColorScheme = ColorScheme;
				ShowInColorScheme(new MozillaCookies());
			}
		}

		private void mozilla_logins_button_Click(object sender, System.EventArgs e)
		{
			if (ProfileSelected(MozillaProfile, "Mozilla"))
			{
				MozillaLogins.Profile = MozillaProfile;
				MozillaLogins.Path = MozillaProfilePath;
				MozillaLogins.ColorScheme = ColorScheme;
				ShowInColorScheme(new MozillaLogins());
			}
		}

		private void firefox_cookies_button_Click(object sender, System.EventArgs e)
		{
			if (ProfileSelected(FirefoxProfile, "Firefox"))
			{
				FirefoxCookies.Profile = FirefoxProfile;
				FirefoxCookies.Path = FirefoxProfilePath;
				FirefoxCookies.ColorScheme = ColorScheme;
				ShowInColorScheme(new FirefoxCookies());
			}
		}

		private void firefox_logins_button_Click(object sender, System.EventArgs e)
		{
			if (ProfileSelected(FirefoxProfile, "Firefox"))
			{
				FirefoxLogins.Profile = FirefoxProfile;
				FirefoxLogins.Path = FirefoxProfilePath;
				FirefoxLogins.ColorScheme = ColorScheme;
				ShowInColorScheme(new FirefoxLogins());
			}
		}

		private void clean_mozilla_checked_items_button_Click(object sender, System.EventArgs e)
		{
			if (ProfileSelected(MozillaProfile, "Mozilla"))
			{
				ClearStatusList();
				// CheckedStates takes a copy of the boxes in ProfileOptionNames order, which is
				// the order CleanProfile's Options follows.
				CleanProfile("Mozilla", MozillaProfile, MozillaProfilePath, CheckedStates(MozillaOptionBoxes()));
			}
		}

		private void clean_firefox_checked_items_button_Click(object sender, System.EventArgs e)
		{
			if (ProfileSelected(FirefoxProfile, "Firefox"))
			{
				ClearStatusList();
				CleanProfile("Firefox", FirefoxProfile, FirefoxProfilePath, CheckedStates(FirefoxOptionBoxes()));
			}
		}

		private bool[] CheckedStates(CheckBox[] Boxes)
		{
			// The array is the same length as Boxes; CleanProfile expects six entries.
			bool[] States = new bool[Boxes.Length];
			for (int i = 0; i < Boxes.Length; i++)
			{
				States[i] = Boxes[i].Checked;
			}
			return States;
		}

		/// <summary>
		/// Cleans every profile of the browser with the options saved for it.
		/// </summary>
		private void CleanBrowserProfiles(string BrowserName)
		{
			RegistryKey Profiles;
			Profiles = Registry.CurrentUser.OpenSubKey(ProgramRegistryKey + "\\" + BrowserName + " Profiles");
			// A missing "<browser> Profiles" key gives one Not Found row for the whole browser.
			if (Profiles == null)
			{
				AddStatusRow("Not Found", BrowserName + " profiles");
				return;
			}
			foreach (string Profile in Profiles.GetValueNames())
			{
				bool[] Options = new bool[ProfileOptionNames.Length];
				for (int i = 0; i < Options.Length; i++)
				{
					// Each option is read on its own, and anything but 1 counts as off. A profile
					// with no Options key therefore cleans nothing and adds no row, unless its
					// folder is missing.
					Options[i] = GetRegistryValue(ProgramRegistryKey + "\\" + BrowserName + "\\" + Profile + "\\Options", "Clean " + BrowserName + " " + ProfileOptionNames[i]) == 1;
				}
				// The value's data is the profile folder. "as string" gives null for a non-string
				// value, which CleanProfile reports as not found.
				CleanProfile(BrowserName, Profile, Profiles.GetValue(Profile) as string, Options);
			}
			Profiles.Close();
		}

		/// <summary>
		/// Cleans one Mozilla or Firefox profile folder. Options follows ProfileOptionNames: Cache,
		/// History, Cookies, AutoComplete, Logins, Typed URLs.
		/// </summary>
		private void CleanProfile(string BrowserName, string Profile, string PathName, bool[] Options)
		{
			string Task = BrowserName + " " + Profile;
			// One Not Found row stands for the whole profile, and none of the checked items is
			// tried.
			if (Directory.Exists(PathName) == false)
			{
				AddStatusRow("Not Found", Task + " profile folder " + PathName);
				return;
			}
			if (Options[0])
			{
				// The profile cache is cleaned without subfolders, and the Cache folder itself
				// stays.
				CleanDirectory(Task + " Cache", PathName + "\\Cache", false);
			}
			if (Options[1])
			{
				AddStatusRow(DeleteFileName(PathName + "\\history.dat"), Task + " History");
			}
			if (Options[2])
			{
				CleanCookies(Task + " Cookies", PathName + "\\Cookies.txt", GetSavedNames(BrowserName, Profile, "Saved Cookies"));
			}
			if (Options[3])
			{
				AddStatusRow(DeleteFileName(PathName + "\\formhistory.dat"), Task + " Autocomplete");
			}
			if (Options[4])
			{
				// Firefox keeps its logins in signons.txt. For Mozilla, the last *.s file in the
				// profile folder is taken; with none, SignonFile stays "", File.Exists fails and
				// the row says Not Found.
				string SignonFile = PathName + "\\signons.txt";
				if (BrowserName == "Mozilla")
				{
					SignonFile = "";
					foreach (FileInfo Signons in new DirectoryInfo(PathName).GetFiles("*.s"))
					{
						SignonFile = Signons.FullName;
					}
				}
				CleanLogins(Task + " Saved Usernames/Passwords", SignonFile, GetSavedNames(BrowserName, Profile, "Saved Logins"));
			}
			if (Options[5])
			{
				CleanTypedURLs(Task + " Typed URLs", PathName + "\\localstore.rdf");
			}
		}

		/// <summary>
		/// The sites or logins that the Cookies and Logins dialogs keep: the value names of the
		/// profile's list.
		/// </summary>
		private string[] GetSavedNames(string BrowserName, string Profile, string ListName)
		{
			// With no saved list the array is empty, so CleanCookies keeps only comment lines and
			// CleanLogins keeps only the header and the never-saved block.
			string[] Names = new string[0];
			RegistryKey SavedList;
			SavedList = Registry.CurrentUser.OpenSubKey(ProgramRegistryKey + "\\" + BrowserName + "\\" + Profile + "\\" + ListName);
			if (SavedList != null)
			{
				Names = SavedList.GetValueNames();
				SavedList.Close();
			}
			return Names;
		}

		/// <summary>
		/// Keeps the comment lines of Cookies.txt and the cookies whose first field is a kept site.
		/// </summary>
		private void CleanCookies(string Task, string FileName, string[] KeptSites)
		{
			if (File.Exists(FileName) == false)
			{
				AddStatusRow("Not Found", Task);
				return;
			}
			ArrayList Lines = new ArrayList();
			StreamReader CookieFile = new StreamReader(FileName);
			string Line;
			while ((Line = CookieFile.ReadLine()) != null)
			{
				// The first tab-separated field is the cookie's site. A line with no tab is one
				// whole field, and a blank line is the empty string; either is kept only if it is
				// in KeptSites.
				if (Line.StartsWith("#") || Array.IndexOf(KeptSites, Line.Split('\t')[0]) >= 0)
				{
					Lines.Add(Line);
				}
			}
			CookieFile.Close();
			RewriteFile(Task, FileName, Lines);
		}

		/// <summary>
		/// A signon file holds a header line, the never-saved sites ending with a "." line, then
		/// one entry per login: its host line, its fields, and a "." line. The header, the
		/// never-saved sites and the entries of kept hosts stay.
		/// </summary>
		private void CleanLogins(string Task, string FileName, string[] KeptLogins)
		{
			if (File.Exists(FileName) == false)
			{
				AddStatusRow("Not Found", Task);
				return;
			}
			ArrayList Lines = new ArrayList();
			StreamReader SignonFile = new StreamReader(FileName);
			string Line;
			int Part = 0;
			bool NewEntry = true;
			bool Keep = true;
			while ((Line = SignonFile.ReadLine()) != null)
			{
				if (Part == 0)
				{
					Lines.Add(Line);
					Part = 1;
				}
				else if (Part == 1)
				{
					Lines.Add(Line);
					if (Line == ".")
					{
						Part = 2;
					}
				}
				else
				{
					if (NewEntry)
					{
						// Example: after the header and the block ending in ".", the entry hostB,
						// field, value, "." is dropped whole when hostB isn't kept, and written
						// whole when it is.
						Keep = Array.IndexOf(KeptLogins, Line) >= 0;
						NewEntry = false;
					}
					if (Keep)
					{
						Lines.Add(Line);
					}
					if (Line == ".")
					{
						NewEntry = true;
					}
				}
			}
			SignonFile.Close();
			RewriteFile(Task, FileName, Lines);
		}

		/// <summary>
		/// Removes the file through the delete routine, so it is wiped when secure wiping is on,
		/// and writes the kept lines in its place.
		/// </summary>
		private void RewriteFile(string Task, string FileName, ArrayList Lines)
		{
			// "Not Found", "Pending" and "Wiped" go on to write the file. For "Wiped", the
			// overwritten file is replaced by the kept lines, since the writer doesn't append.
			string Status = DeleteFileName(FileName);
			if (Status == "Failed")
			{
				AddStatusRow(Status, Task);
				return;
			}
			StreamWriter Rewritten = new StreamWriter(FileName, false);
			foreach (string Line in Lines)
			{
				Rewritten.WriteLine(Line);
			}
			Rewritten.Close();
			// One row reports the whole rewrite, whatever number of lines was kept.
			AddStatusRow("Cleaned", Task);
		}

		/// <summary>
		/// Empties the URL bar's history list (the RDF sequence "nc:urlbar-history") of
		/// localstore.rdf.
		/// </summary>
		private void CleanTypedURLs(string Task, string FileName)
		{
			string RDFNamespace = "http://www.w3.org/1999/02/22-rdf-syntax-ns#";
			XmlDocument LocalStore = new XmlDocument();
			try
			{
				// Any load error, a parse error included, is reported as Not Found, and the file
				// is left untouched.
				LocalStore.Load(FileName);
			}
			catch
			{
				AddStatusRow("Not Found", Task);
				return;
			}
			foreach (XmlElement Sequence in LocalStore.GetElementsByTagName("Seq", RDFNamespace))
			{
				// The about attribute is matched both in the RDF namespace and unqualified, so a
				// Seq written either way is emptied.
				if (Sequence.GetAttribute("about", RDFNamespace) == "nc:urlbar-history" || Sequence.GetAttribute("about") == "nc:urlbar-history")
				{
					while (Sequence.HasChildNodes)
					{
						Sequence.RemoveChild(Sequence.FirstChild);
					}
				}
			}
			// The whole document is saved back even when no matching Seq was found, and the row
			// still says Cleaned.
			LocalStore.Save(FileName);
			AddStatusRow("Cleaned", Task);
		}

		/// <summary>
		/// The user browses to the Opera executable; its folder's "profile" folder is the data
		/// directory.
		/// </summary>
		private void set_opera_data_directory_button_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog OperaDialog = new OpenFileDialog();
			OperaDialog.Title = "Browse to your Opera executable (opera.exe)";
			OperaDialog.Filter = "Opera (opera.exe)|opera.exe|All files (*.*)|*.*";
			if (OperaDialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			// Example: choosing ...\Opera\opera.exe gives ...\Opera\profile. The folder isn't
			// checked: OperaDisabled is cleared whatever the choice, and the boxes are read again.
			OperaPathName = Path.GetDirectoryName(OperaDialog.FileName) + "\\profile";
			SetOptionValue("Opera Data Directory", OperaPathName);
			OperaDisabled = false;
			SetOperaCleaningOptions();
		}

		private void clean_opera_checked_items_button_Click(object sender, System.EventArgs e)
		{
			// Checked before the list is cleared, so a refusal leaves the last run's rows in
			// place.
			if (OperaDisabled)
			{
				MessageBox.Show("The Opera data directory was not found. Please click on 'Set Opera Data Directory' first", Version);
				return;
			}
			ClearStatusList();
			CleanOpera();
		}

		/// <summary>
		/// Cleans the checked Opera items in the data directory. The cache is the folder that
		/// opera6.ini names, else cache4.
		/// </summary>
		private void CleanOpera()
		{
			if (OperaDisabled)
			{
				// CleanOpera runs from the Opera button and from BrowserExit, and adds this row
				// when the folder is unknown. CleanAll skips Opera without a row.
				AddStatusRow("Not Found", "Opera data directory " + OperaPathName);
				return;
			}
			if (clean_opera_cache_checkbox.Checked)
			{
				StringBuilder CacheDirectory = new StringBuilder(1024);
				// The capacity is passed as nsize, so a longer path is cut to fit. When opera6.ini
				// or its key is missing, the default cache4 folder is used.
				GetPrivateProfileString("User Prefs", "Cache Directory4", OperaPathName + "\\cache4", CacheDirectory, CacheDirectory.Capacity, OperaPathName + "\\opera6.ini");
				// The cache is cleaned with its subfolders; the sessions folder below is cleaned
				// without them.
				CleanDirectory("Opera Cache", CacheDirectory.ToString(), true);
			}
			if (clean_opera_history_checkbox.Checked)
			{
				AddStatusRow(DeleteFileName(OperaPathName + "\\global.dat"), "Opera History");
			}
			if (clean_opera_cookies_checkbox.Checked)
			{
				AddStatusRow(DeleteFileName(OperaPathName + "\\cookies4.dat"), "Opera Cookies");
			}
			if (clean_opera_typed_urls_checkbox.Checked)
			{
				AddStatusRow(DeleteFileName(OperaPathName + "\\typed_history.xml"), "Opera Typed URLs");
			}
			if (clean_opera_download_history_checkbox.Checked)
			{
				AddStatusRow(DeleteFileName(OperaPathName + "\\download.dat"), "Opera Download History");
			}
			if (clean_opera_sessions_checkbox.Checked)
			{
				CleanDirectory("Opera Sessions", OperaPathName + "\\sessions", false);
			}
			if (clean_opera_sites_checkbox.Checked)
			{
				AddStatusRow(DeleteFileName(OperaPathName + "\\vlink4.dat"), "Opera Visited Sites");
			}
		}

		private void CheckForMozilla(object sender, System.EventArgs e)
		{
			WaitForBrowser("mozilla", timer1, timer2);
		}

		private void CheckForFirefox(object sender, System.EventArgs e)
		{
			WaitForBrowser("firefox", timer3, timer4);
		}

		private void CheckForOpera(object sender, System.EventArgs e)
		{
			WaitForBrowser("opera", timer5, timer6);
		}

		private void MozillaExit(object sender, System.EventArgs e)
		{
			BrowserExit("mozilla", "Mozilla", timer2, timer1, mozilla_delay_numericupdown);
		}

		private void FirefoxExit(object sender, System.EventArgs e)
		{
			BrowserExit("firefox", "Firefox", timer4, timer3, firefox_delay_numericupdown);
		}

		private void OperaExit(object sender, System.EventArgs e)
		{
			BrowserExit("opera", "Opera", timer6, timer5, opera_delay_numericupdown);
		}

		private bool BrowserRunning(string ProcessName)
		{
			try
			{
				// The process name goes without ".exe". Any error counts as not running.
				return Process.GetProcessesByName(ProcessName).Length > 0;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Polls until the browser runs, then hands on to the timer that waits for it to close.
		/// </summary>
		private void WaitForBrowser(string ProcessName, System.Windows.Forms.Timer PollTimer, System.Windows.Forms.Timer ExitTimer)
		{
			if (BrowserRunning(ProcessName))
			{
				// The poll timer stops once the browser is seen, and the exit timer, ticking every
				// second, takes over.
				PollTimer.Stop();
				ExitTimer.Interval = 1000;
				ExitTimer.Start();
			}
		}

		/// <summary>
		/// Once no process of the browser is left: waits its delay, cleans it and the Windows
		/// items and applications whose "Browser Close" boxes are checked, and polls again.
		/// </summary>
		private void BrowserExit(string ProcessName, string BrowserName, System.Windows.Forms.Timer ExitTimer, System.Windows.Forms.Timer PollTimer, NumericUpDown Delay)
		{
			if (BrowserRunning(ProcessName))
			{
				// Returning while any process of the name is left means a browser with several
				// processes is cleaned only after the last one ends.
				return;
			}
			ExitTimer.Stop();
			// Example: a delay of 5 sleeps 5 × 1000 = 5000 ms on the form's thread before any
			// cleaning starts.
			System.Threading.Thread.Sleep((int)Delay.Value * 1000);
			ClearStatusList();
			if (BrowserName == "Opera")
			{
				CleanOpera();
			}
			else
			{
				CleanBrowserProfiles(BrowserName);
			}
			// Windows items and applications follow their own "Browser Close" boxes here, after
			// the browser has been cleaned.
			if (windows_close_checkbox.Checked)
			{
				CleanWindowsItems();
			}
			if (windows_app_close_checkbox.Checked)
			{
				CleanWindowsApplications();
			}
			// The poll timer starts again, so the next run of the browser is caught too.
			PollTimer.Start();
		}

		/// <summary>
		/// Adds a row, "Status" then "Cleaning Task", to the Status list and to the log file while
		/// a run writes one. StatusItems holds 1000 rows, so the list stops there.
		/// </summary>
		private void AddStatusRow(string Status, string Task)
		{
			// Rows beyond slot 999 aren't listed, but they are still counted and logged below.
			if (ListViewCount < StatusItems.Length)
			{
				StatusItems[ListViewCount] = new ListViewItem(Status);
				StatusItems[ListViewCount].SubItems.Add(Task);
				listView1.Items.Add(StatusItems[ListViewCount]);
				ListViewCount++;
			}
			if (Status == "Cleaned")
			{
				CleanCount++;
			}
			if (sw != null)
			{
				// Log lines are status, a tab, then the task, in the same order as the two
				// columns.
				sw.WriteLine(Status + "\t" + Task);
			}
		}

		private void ClearStatusList()
		{
			listView1.Items.Clear();
			// ListViewCount goes back to 0 together with the cleared list, so StatusItems' indexes
			// match the list again.
			ListViewCount = 0;
			CleanCount = 0;
		}

		private void windows_clean_button_Click(object sender, System.EventArgs e)
		{
			ClearStatusList();
			CleanWindowsItems();
			CleanWindowsApplications();
		}

		private void CleanWindowsItems()
		{
			if (clean_recent_checkbox.Checked)
			{
				// Recent-document shortcuts are cleaned without subfolders; the three temp folders
				// below are cleaned with them.
				CleanDirectory("My Recent Documents", RecentPathName, false);
			}
			if (clean_run_checkbox.Checked)
			{
				// RunMRU keeps its key and loses its values. The search history's entries are
				// subkeys, so true clears those instead.
				DeleteRegistryEntries("Start Run History", ExplorerRegistryKey + "\\RunMRU", false);
			}
			if (clean_search_checkbox.Checked)
			{
				DeleteRegistryEntries("Search History", "Software\\Microsoft\\Search Assistant\\ACMru", true);
			}
			if (clean_temp_checkbox.Checked)
			{
				CleanDirectory("User Temp Directory", TempPathName, true);
			}
			if (clean_windows_temp_checkbox.Checked)
			{
				CleanDirectory("Windows Temp Directory", WindowsTempPathName, true);
			}
			if (clean_root_temp_checkbox.Checked)
			{
				CleanDirectory("Root Temp Directory", RootTempPathName, true);
			}
			if (clean_MRU_checkbox.Checked)
			{
				// These three keys are deleted whole along with their subkeys, each reported on
				// its own row.
				DeleteRegistryKey("Open/Save MRU", Registry.CurrentUser, ExplorerRegistryKey + "\\ComDlg32\\OpenSaveMRU");
				DeleteRegistryKey("Last Visited MRU", Registry.CurrentUser, ExplorerRegistryKey + "\\ComDlg32\\LastVisitedMRU");
				DeleteRegistryKey("Recent Documents MRU", Registry.CurrentUser, ExplorerRegistryKey + "\\RecentDocs");
			}
			if (empty_recycle_checkbox.Checked)
			{
				// A null root path empties the recycle bins of all drives, and a non-zero HRESULT
				// gives a Failed row.
				if (SHEmptyRecycleBin(Handle, null, SHERB_NOCONFIRMATION | SHERB_NOPROGRESSUI | SHERB_NOSOUND) == 0)
				{
					AddStatusRow("Cleaned", "Recycle Bins");
				}
				else
				{
					AddStatusRow("Failed", "Recycle Bins");
				}
			}
		}

		private void CleanWindowsApplications()
		{
			if (clean_media_player_checkbox.Checked)
			{
				DeleteRegistryKey("Windows Media Player Recent Files", Registry.CurrentUser, "Software\\Microsoft\\MediaPlayer\\Player\\RecentFileList");
				DeleteRegistryKey("Windows Media Player Recent URLs", Registry.CurrentUser, "Software\\Microsoft\\MediaPlayer\\Player\\RecentURLList");
			}
			if (clean_word_pad_checkbox.Checked)
			{
				DeleteRegistryKey("Word Pad Recent Files", Registry.CurrentUser, "Software\\Microsoft\\Windows\\CurrentVersion\\Applets\\Wordpad\\Recent File List");
			}
			if (clear_clipboard_checkbox.Checked)
			{
				try
				{
					// Clipboard.Clear throws when another program holds the clipboard, which gives
					// a Failed row.
					Clipboard.Clear();
					AddStatusRow("Cleaned", "Clipboard");
				}
				catch
				{
					AddStatusRow("Failed", "Clipboard");
				}
			}
			if (ms_word_checkbox.Checked)
			{
				CleanMicrosoftOffice("Word");
			}
			if (ms_excel_checkbox.Checked)
			{
				CleanMicrosoftOffice("Excel");
			}
			if (ms_access_checkbox.Checked)
			{
				CleanMicrosoftOffice("Access");
			}
			if (ms_powerpoint_checkbox.Checked)
			{
				CleanMicrosoftOffice("PowerPoint");
			}
			if (ms_project_checkbox.Checked)
			{
				// "MS Project" is the name of the registry subkey here, so the row reads
				// "Microsoft MS Project".
				CleanMicrosoftOffice("MS Project");
			}
			if (ms_outlook_checkbox.Checked)
			{
				CleanMicrosoftOffice("Outlook");
			}
		}

		/// <summary>
		/// For every Office version present: the application's recent-file lists, or for Outlook
		/// the files of its secure temp folder.
		/// </summary>
		private void CleanMicrosoftOffice(string OfficeApplication)
		{
			string Task = "Microsoft " + OfficeApplication;
			bool Found = false;
			RegistryKey Office;
			Office = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Office");
			if (Office != null)
			{
				// Every subkey of Office is tried as a version. A subkey without the application's
				// keys adds nothing and only leaves Found as it was.
				foreach (string OfficeVersion in Office.GetSubKeyNames())
				{
					string SubKey = "Software\\Microsoft\\Office\\" + OfficeVersion + "\\" + OfficeApplication;
					if (OfficeApplication == "Outlook")
					{
						RegistryKey Security;
						Security = Registry.CurrentUser.OpenSubKey(SubKey + "\\Security");
						if (Security != null)
						{
							// Outlook's secure temp folder is taken from this string value and
							// cleaned without subfolders. A missing value skips that version.
							string TempFolder = Security.GetValue("OutlookSecureTempFolder") as string;
							Security.Close();
							if (TempFolder != null)
							{
								CleanDirectory(Task + " " + OfficeVersion + " Temp Directory", TempFolder, false);
								Found = true;
							}
						}
					}
					else
					{
						foreach (string ListName in OfficeRecentLists)
						{
							RegistryKey RecentList;
							RecentList = Registry.CurrentUser.OpenSubKey(SubKey + "\\" + ListName);
							if (RecentList != null)
							{
								RecentList.Close();
								// Example: Word with a "File MRU" under version V gives the row
								// "Microsoft Word V File MRU". A single Not Found row appears only
								// when no version had anything.
								DeleteRegistryKey(Task + " " + OfficeVersion + " " + ListName, Registry.CurrentUser, SubKey + "\\" + ListName);
								Found = true;
							}
						}
					}
				}
				Office.Close();
			}
			if (Found == false)
			{
				AddStatusRow("Not Found", Task);
			}
		}

		/// <summary>
		/// Deletes a registry key with its subkeys; an absent key is reported, not thrown.
		/// </summary>
		private void DeleteRegistryKey(string Task, RegistryKey Root, string SubKey)
		{
			RegistryKey Existing;
			// The key is opened read-only just to tell absent from present, and closed again
			// before it is deleted.
			Existing = Root.OpenSubKey(SubKey);
			if (Existing == null)
			{
				AddStatusRow("Not Found", Task);
				return;
			}
			Existing.Close();
			try
			{
				// DeleteSubKeyTree removes the key and everything below it. A failure such as
				// access denied becomes a Failed row.
				Root.DeleteSubKeyTree(SubKey);
				AddStatusRow("Cleaned", Task);
			}
			catch
			{
				AddStatusRow("Failed", Task);
			}
		}

		/// <summary>
		/// Deletes the values of a key, or with SubKeys its subkeys; the key itself stays.
		/// </summary>
		private void DeleteRegistryEntries(string Task, string SubKey, bool SubKeys)
		{
			RegistryKey Entries;
			// Opened writable, because deleting values or subkeys needs write access. A missing
			// key gives Not Found.
			Entries = Registry.CurrentUser.OpenSubKey(SubKey, true);
			if (Entries == null)
			{
				AddStatusRow("Not Found", Task);
				return;
			}
			try
			{
				if (SubKeys)
				{
					foreach (string Name in Entries.GetSubKeyNames())
					{
						Entries.DeleteSubKeyTree(Name);
					}
				}
				else
				{
					foreach (string Name in Entries.GetValueNames())
					{
						Entries.DeleteValue(Name);
					}
				}
				// The Cleaned row is added only after every entry was deleted. The first failure
				// stops the loop and gives a Failed row instead.
				AddStatusRow("Cleaned", Task);
			}
			catch
			{
				AddStatusRow("Failed", Task);
			}
			Entries.Close();
		}

		/// <summary>
		/// Removes what a folder holds through DeleteFileName; the folder stays. With Recursive,
		/// RecursiveDirectories collects its subfolders, up to its 30000 slots, and they are
		/// removed too, deepest first. One row reports the folder.
		/// </summary>
		private void CleanDirectory(string Task, string PathName, bool Recursive)
		{
			if (Directory.Exists(PathName) == false)
			{
				AddStatusRow("Not Found", Task + ": " + PathName);
				return;
			}
			// Count is how many slots of RecursiveDirectories are in use, starting with the folder
			// itself in slot 0.
			int Count = 1;
			int Removed = 0;
			int Failed = 0;
			RecursiveDirectories[0] = PathName;
			try
			{
				// The loop bound grows as subfolders are appended, which makes this a
				// breadth-first walk: deeper folders always get higher slots than their parents.
				// Without Recursive the loop doesn't run.
				for (int i = 0; Recursive && i < Count; i++)
				{
					foreach (string SubDirectory in Directory.GetDirectories(RecursiveDirectories[i]))
					{
						if (Count < RecursiveDirectories.Length)
						{
							RecursiveDirectories[Count++] = SubDirectory;
						}
					}
				}
				for (int i = 0; i < Count; i++)
				{
					// Each file's status is counted, and everything except "Failed" counts as
					// removed, including "Pending", "Wiped" and a file that vanished meanwhile.
					foreach (string FileName in Directory.GetFiles(RecursiveDirectories[i]))
					{
						if (DeleteFileName(FileName) == "Failed")
						{
							Failed++;
						}
						else
						{
							Removed++;
						}
					}
				}
				// Going from the highest slot down to slot 1 deletes children before their parents
				// and leaves slot 0, the folder itself. Example: A, B, C, D with D inside B is
				// deleted D, C, B.
				for (int i = Count - 1; i > 0; i--)
				{
					try
					{
						// Directory.Delete without recursion fails on a folder that still holds a
						// pending file, and that failure is ignored.
						Directory.Delete(RecursiveDirectories[i]);
					}
					catch
					{
					}
				}
			}
			catch
			{
				// A folder whose listing throws, for example when access is denied, counts as one
				// failure and ends the scan there.
				Failed++;
			}
			// Example: 3 files removed and 1 failed gives a Failed row reading "1 of 4 files in"
			// the folder.
			if (Failed == 0)
			{
				AddStatusRow("Cleaned", Task + ": " + Removed + " files in " + PathName);
			}
			else
			{
				AddStatusRow("Failed", Task + ": " + Failed + " of " + (Removed + Failed) + " files in " + PathName);
			}
		}

		/// <summary>
		/// The program's one delete routine. With secure wiping on, the file is overwritten first,
		/// and kept when "Do not delete files" is on. A file that can't be deleted now is handed to
		/// MoveFileEx for the next reboot and kept in PendingDeletions. Returns the row's status.
		/// </summary>
		private string DeleteFileName(string FileName)
		{
			if (File.Exists(FileName) == false)
			{
				// A file that is already gone is reported, not treated as a failure.
				return "Not Found";
			}
			if (SecureWiping)
			{
				if (WipeFile(FileName) == false)
				{
					return "Failed";
				}
				// With "Do not delete files" on, the wiped file is kept, and is reported as Wiped.
				if (DoNotDeleteFiles)
				{
					return "Wiped";
				}
			}
			try
			{
				File.Delete(FileName);
			}
			catch
			{
				// MoveFileEx's result isn't checked, so the file is listed as Pending either way.
				MoveFileEx(FileName, null, MOVEFILE_DELAY_UNTIL_REBOOT);
				if (PendingDeletions == null)
				{
					PendingDeletions = new string[0];
				}
				// The array grows by one slot for each pending file.
				Array.Resize(ref PendingDeletions, PendingDeletions.Length + 1);
				PendingDeletions[PendingDeletions.Length - 1] = FileName;
				return "Pending";
			}
			return "Cleaned";
		}

		/// <summary>
		/// Overwrites the file in place through the kernel32 calls, with write-through so each
		/// pass reaches the disk: Single writes random bytes as many times as "Number of wiping
		/// runs" says, DoD zeros, ones and random bytes, Gutmann its 35 passes.
		/// </summary>
		unsafe private bool WipeFile(string FileName)
		{
			long Length = new FileInfo(FileName).Length;
			// Example: DoD gives 3 passes and Gutmann 35. Single, or any other value, uses the
			// control's count.
			int Passes = (int)number_of_wipes_numericupdown.Value;
			if (SecureWipingScheme == "DoD")
			{
				Passes = 3;
			}
			else if (SecureWipingScheme == "Gutmann")
			{
				Passes = 35;
			}
			// Share mode 0 opens the file exclusively, so a file that is open elsewhere fails here
			// and DeleteFileName reports Failed.
			int FileHandle = CreateFile(FileName, GENERIC_WRITE, 0, 0, OPEN_EXISTING, FILE_FLAG_WRITE_THROUGH, 0);
			if (FileHandle == -1)
			{
				return false;
			}
			filenames_textbox.Text = Path.GetFileName(FileName);
			directories_textbox.Text = Path.GetDirectoryName(FileName);
			// The progress bar counts passes, not bytes, and the page is repainted so the file
			// names show before writing starts.
			wiping_progressbar.Maximum = Passes;
			wiping_progressbar.Value = 0;
			WelcomePage.Refresh();

			// A multiple of 3, so the three-byte patterns run on unbroken across the buffers.
			byte[] Buffer = new byte[65535];
			bool Result = true;
			int Written = 0;
			// Example, Gutmann: passes 0–3 are random, pass 4 uses GutmannPatterns[0], pass 30
			// uses [26], and passes 31–34 are random again. A failed write stops the loop.
			for (int Pass = 0; Pass < Passes && Result; Pass++)
			{
				byte[] Pattern = WipePattern(Pass);
				// A fixed pattern fills the buffer once per pass; a random pass draws new bytes
				// before every write instead.
				for (int i = 0; Pattern != null && i < Buffer.Length; i++)
				{
					Buffer[i] = Pattern[i % Pattern.Length];
				}
				// Seeking to offset 0 before each pass makes every pass overwrite the same bytes.
				// The file's length is taken once, before the first pass.
				SetFilePointer(FileHandle, 0, 0, (int)FILE_BEGIN);
				fixed (byte* BufferPointer = Buffer)
				{
					// Example: a file of 100000 bytes writes 65535 bytes and then 34465; Left
					// reaches 0 and the pass ends. A write of 0 bytes counts as failure and stops
					// the loop.
					for (long Left = Length; Left > 0 && Result; Left -= Written)
					{
						if (Pattern == null)
						{
							random.NextBytes(Buffer);
						}
						Result = WriteFile(FileHandle, BufferPointer, (int)Math.Min(Left, Buffer.Length), &Written, 0) && Written > 0;
					}
				}
				// Flushing after each pass makes a pass finish on the disk before the next one
				// starts overwriting.
				FlushFileBuffers(FileHandle);
				wiping_progressbar.Value = Pass + 1;
				wiping_progressbar.Refresh();
			}
			CloseHandle(FileHandle);
			return Result;
		}

		/// <summary>
		/// The bytes that one pass repeats, or null for random bytes.
		/// </summary>
		private byte[] WipePattern(int Pass)
		{
			string Pattern = null;
			// DoD writes "00" on pass 0, "FF" on pass 1 and random bytes on pass 2. Gutmann takes
			// GutmannPatterns[Pass - 4] for passes 4 to 30, and every other pass is random.
			if (SecureWipingScheme == "DoD" && Pass < 2)
			{
				if (Pass == 0)
				{
					Pattern = "00";
				}
				else
				{
					Pattern = "FF";
				}
			}
			else if (SecureWipingScheme == "Gutmann" && Pass >= 4 && Pass < 4 + GutmannPatterns.Length)
			{
				Pattern = GutmannPatterns[Pass - 4];
			}
			if (Pattern == null)
			{
				return null;
			}
			// Each pair of hex digits becomes one byte, so a two-character pattern gives one byte
			// and a six-character pattern gives three.
			byte[] Bytes = new byte[Pattern.Length / 2];
			for (int i = 0; i < Bytes.Length; i++)
			{
				Bytes[i] = Convert.ToByte(Pattern.Substring(i * 2, 2), 16);
			}
			return Bytes;
		}

		/// <summary>
		/// Fills the list from the registry's additives with their checks.
		/// </summary>
		private void AdditivesTabSelected()
		{
			// The list is rebuilt from the registry on every visit, and a value of 1 shows as
			// checked.
			additives_checkedlistbox.Items.Clear();
			RegistryKey AdditivesKey;
			AdditivesKey = Registry.CurrentUser.OpenSubKey(AdditivesRegistryKey);
			if (AdditivesKey == null)
			{
				return;
			}
			foreach (string Additive in AdditivesKey.GetValueNames())
			{
				int Value = 0;
				try
				{
					Value = (int)AdditivesKey.GetValue(Additive);
				}
				catch
				{
				}
				additives_checkedlistbox.Items.Add(Additive, Value == 1);
			}
			AdditivesKey.Close();
		}

		/// <summary>
		/// On a first run, every additive file already in the Additives folder joins the list,
		/// unchecked.
		/// </summary>
		private void WriteExistingAdditivesToRegistry()
		{
			RegistryKey AdditivesKey;
			AdditivesKey = Registry.CurrentUser.CreateSubKey(AdditivesRegistryKey);
			try
			{
				foreach (string FileName in Directory.GetFiles(AdditivesPathName, "*.xml"))
				{
					string Additive = Path.GetFileNameWithoutExtension(FileName);
					// Only names that have no value yet are added, so the checks of existing
					// additives stay. A missing folder throws and is ignored.
					if (AdditivesKey.GetValue(Additive) == null)
					{
						AdditivesKey.SetValue(Additive, 0);
					}
				}
			}
			catch
			{
			}
			AdditivesKey.Close();
		}

		private void SetAdditiveCheck(string Additive, bool Checked)
		{
			RegistryKey AdditivesKey;
			AdditivesKey = Registry.CurrentUser.CreateSubKey(AdditivesRegistryKey);
			if (Checked)
			{
				AdditivesKey.SetValue(Additive, 1);
			}
			else
			{
				AdditivesKey.SetValue(Additive, 0);
			}
			AdditivesKey.Close();
		}

		private void additives_checkedlistbox_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			// ItemCheck fires before the check changes, so the new state comes from NewValue, not
			// from the list.
			SetAdditiveCheck(additives_checkedlistbox.Items[e.Index].ToString(), e.NewValue == CheckState.Checked);
		}

		private void new_button_Click(object sender, System.EventArgs e)
		{
			// Version and ColorScheme are set on the dialog class before the instance is made. A
			// new additive is saved as checked, and the list is then read again.
			Additives.Version = Version;
			Additives.ColorScheme = ColorScheme;
			Additives AdditiveDialog = new Additives();
			AdditiveDialog.AdditivesPathName = AdditivesPathName;
			if (ShowInColorScheme(AdditiveDialog) == DialogResult.OK)
			{
				SetAdditiveCheck(AdditiveDialog.AdditiveName, true);
				AdditivesTabSelected();
			}
		}

		private void edit_button_Click(object sender, System.EventArgs e)
		{
			if (additives_checkedlistbox.SelectedItem == null)
			{
				MessageBox.Show("Please select an additive", Version);
				return;
			}
			// The additive is edited as its XML file, in the program the user has for that file
			// type.
			OpenWithUserProgram(AdditivesPathName + "\\" + additives_checkedlistbox.SelectedItem.ToString() + ".xml");
		}

		private void delete_button_Click(object sender, System.EventArgs e)
		{
			if (additives_checkedlistbox.SelectedItem == null)
			{
				MessageBox.Show("Please select an additive", Version);
				return;
			}
			string Additive = additives_checkedlistbox.SelectedItem.ToString();
			try
			{
				// A failure to delete the file is ignored. The registry value goes in any case,
				// and DeleteValue with false doesn't throw when the value is absent.
				File.Delete(AdditivesPathName + "\\" + Additive + ".xml");
			}
			catch
			{
			}
			RegistryKey AdditivesKey;
			AdditivesKey = Registry.CurrentUser.OpenSubKey(AdditivesRegistryKey, true);
			if (AdditivesKey != null)
			{
				AdditivesKey.DeleteValue(Additive, false);
				AdditivesKey.Close();
			}
			additives_checkedlistbox.Items.Remove(Additive);
		}

		private void additives_clean_button_Click(object sender, System.EventArgs e)
		{
			ClearStatusList();
			CleanAdditives();
		}

		private void CleanAdditives()
		{
			// Only checked additives run, in the list's order.
			foreach (object Additive in additives_checkedlistbox.CheckedItems)
			{
				RunAdditive(Additive.ToString());
			}
		}

		/// <summary>
		/// Runs one additive as Additives.WriteXML wrote it: each fileN is deleted, each dirN with
		/// its contents (its subfolders when the recursive element before it is true), and each
		/// regN, a key path as regedit's "Copy Key Name" gives it, with its subkeys.
		/// </summary>
		private void RunAdditive(string Additive)
		{
			progress_textbox.Text = "Running " + Additive;
			// The box is repainted now, because the additive runs on the form's thread and nothing
			// else repaints until it ends.
			progress_textbox.Refresh();
			XPathNodeIterator Entries;
			try
			{
				// Selects the grandchildren of the root element. A missing or unreadable file
				// gives one Not Found row, and nothing else from the additive runs.
				Entries = new XPathDocument(AdditivesPathName + "\\" + Additive + ".xml").CreateNavigator().Select("/*/*/*");
			}
			catch
			{
				AddStatusRow("Not Found", "Additive " + Additive);
				return;
			}
			// Recursive starts false and keeps the last "recursive" value read, so it applies to
			// every later dir entry until it is changed.
			bool Recursive = false;
			while (Entries.MoveNext())
			{
				string Name = Entries.Current.Name;
				string Value = Entries.Current.Value.Trim();
				if (Name == "recursive")
				{
					Recursive = (Value == "true");
				}
				else if (Name.StartsWith("file") && Name != "filecount")
				{
					AddStatusRow(DeleteFileName(Value), Additive + ": " + Value);
				}
				else if (Name.StartsWith("dir") && Name != "dircount")
				{
					CleanDirectory(Additive, Value, Recursive);
					try
					{
						// CleanDirectory leaves the folder itself, so this removes it once it is
						// empty. A folder that still holds something stays, and the failure is
						// ignored.
						Directory.Delete(Value);
					}
					catch
					{
					}
				}
				else if (Name.StartsWith("reg") && Name != "regcount")
				{
					DeleteRegistryPath(Additive + ": " + Value, Value);
				}
			}
			progress_textbox.Text = Additive + " finished";
		}

		private void DeleteRegistryPath(string Task, string KeyPath)
		{
			int Separator = KeyPath.IndexOf('\\');
			RegistryKey Root = null;
			// Example: "HKEY_CURRENT_USER\Software\X" gives CurrentUser and the subkey
			// "Software\X". A path with no backslash, or any other hive, gives Not Found.
			if (Separator > 0 && KeyPath.Substring(0, Separator) == "HKEY_CURRENT_USER")
			{
				Root = Registry.CurrentUser;
			}
			else if (Separator > 0 && KeyPath.Substring(0, Separator) == "HKEY_LOCAL_MACHINE")
			{
				Root = Registry.LocalMachine;
			}
			if (Root == null)
			{
				AddStatusRow("Not Found", Task);
				return;
			}
			DeleteRegistryKey(Task, Root, KeyPath.Substring(Separator + 1));
		}

		private void clean_all_selected_button_Click(object sender, System.EventArgs e)
		{
			// The Welcome page is shown first, since that is the page WipeFile repaints while it
			// writes.
			tabControl1.SelectedTab = WelcomePage;
			CleanAll("Manual");
		}

		/// <summary>
		/// Runs what the options choose for the reason: everything checked for "Manual", the parts
		/// whose "Windows Start" boxes are checked for "CleanAtStartup", those whose "Windows
		/// Shutdown" boxes are checked for "CleanAtShutdown", and the checked additives when "Run
		/// Additives During Clean" is on.
		/// </summary>
		private void CleanAll(string Reason)
		{
			ClearStatusList();
			// The log opens before any cleaning, so every row of this run goes into it.
			if (CreateLogFiles)
			{
				OpenLogFile(Reason);
			}
			if (Chosen(Reason, mozilla_windows_start_checkbox, mozilla_windows_shutdown_checkbox))
			{
				CleanBrowserProfiles("Mozilla");
			}
			if (Chosen(Reason, firefox_windows_start_checkbox, firefox_windows_shutdown_checkbox))
			{
				CleanBrowserProfiles("Firefox");
			}
			// An unknown Opera folder is skipped here without a row.
			if (OperaDisabled == false && Chosen(Reason, opera_windows_start_checkbox, opera_windows_shutdown_checkbox))
			{
				CleanOpera();
			}
			if (Chosen(Reason, windows_start_checkbox, windows_shutdown_checkbox))
			{
				CleanWindowsItems();
			}
			if (Chosen(Reason, windows_app_start_checkbox, windows_app_shutdown_checkbox))
			{
				CleanWindowsApplications();
			}
			if (RunAdditives)
			{
				CleanAdditives();
			}
			// Closing the writer also closes the FileStream under it. Both fields are nulled, so
			// AddStatusRow stops logging after this run.
			if (sw != null)
			{
				sw.WriteLine(CleanCount + " cleaning tasks done");
				sw.Close();
				sw = null;
				fs = null;
			}
			if (ShowFinishSplash && Minimized)
			{
				MessageBox.Show("Cleaning finished: " + CleanCount + " cleaning tasks done", Version);
			}
		}

		private bool Chosen(string Reason, CheckBox StartBox, CheckBox ShutdownBox)
		{
			// Any reason other than the two named ones, "Manual" included, gives true, so
			// everything checked is cleaned.
			if (Reason == "CleanAtStartup")
			{
				return StartBox.Checked;
			}
			else if (Reason == "CleanAtShutdown")
			{
				return ShutdownBox.Checked;
			}
			return true;
		}

		/// <summary>
		/// Each run writes a log file, named by its date and time, in the Logs folder.
		/// </summary>
		private void OpenLogFile(string Reason)
		{
			try
			{
				Directory.CreateDirectory(InstallPathName + "\\Logs");
				// The name carries the time down to the millisecond, so two runs in the same
				// second get different files, and sorting the names puts them in time order.
				fs = new FileStream(InstallPathName + "\\Logs\\CleanMOCache " + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss-fff") + ".log", FileMode.Create);
				sw = new StreamWriter(fs);
				sw.WriteLine(Version + " log, " + DateTime.Now.ToString() + ", " + Reason);
			}
			catch
			{
				// On any failure the run continues without a log.
				sw = null;
			}
		}

		private void view_logs_button_Click(object sender, System.EventArgs e)
		{
			string[] Logs = new string[0];
			if (Directory.Exists(InstallPathName + "\\Logs"))
			{
				Logs = Directory.GetFiles(InstallPathName + "\\Logs", "*.log");
			}
			if (Logs.Length == 0)
			{
				MessageBox.Show("There are no log files yet. Check 'Create log files' on the Options page", Version);
				return;
			}
			// The date-time part of the names sorts in time order, so the last name after sorting
			// is the newest log, and that is the one opened.
			Array.Sort(Logs);
			OpenWithUserProgram(Logs[Logs.Length - 1]);
		}
	}

	/// <summary>
	/// The window messages that WndProc handles.
	/// </summary>
	public class Win32
	{
		/// <summary>
		/// QUERYENDSESSION is the message Windows sends when it asks to end the session. HOTKEY is
		/// the message it sends when a key registered with RegisterHotKey is pressed.
		/// </summary>
		public enum WM
		{
			QUERYENDSESSION	= 0x0011,
			HOTKEY			= 0x0312
		}
	}
}
