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

namespace CleanMOCache
{
	public partial class Form1 : System.Windows.Forms.Form
	{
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
		private System.Windows.Forms.TextBox progress_textbox;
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
		private System.Windows.Forms.RadioButton nsa_radiobutton;
		private System.Windows.Forms.CheckBox do_not_delete_files_checkbox;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Button view_logs_button;
		private System.Windows.Forms.NumericUpDown number_of_wipes_numericupdown;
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
		private System.Windows.Forms.NumericUpDown mozilla_delay_numericupdown;
		private System.Windows.Forms.Label mozilla_delay_label;
		private System.Windows.Forms.NumericUpDown firefox_delay_numericupdown;
		private System.Windows.Forms.Label firefox_delay_label;
		private System.Windows.Forms.NumericUpDown opera_delay_numericupdown;
		private System.Windows.Forms.Label opera_delay_label;
		private System.Windows.Forms.CheckBox ms_outlook_checkbox;
		private System.ComponentModel.IContainer components;
		private string[] PendingDeletions;

		//P/Invoke:
		public enum KeyModifiers
		{
			/// <summary>
			/// These are bit flags and are meant to be combined with |. For example, Control |
			/// Shift gives 6.
			/// </summary>
			None	 = 0,
			Alt		 = 1,
			Control	 = 2,
			Shift	 = 4,
			WinLeft	 = 8,
			WinRight = 16
		}

		/// <summary>
		/// Writes through this flag bypass the system cache and go straight to disk. Wiping depends
		/// on that: without it, overwrite passes could merge in the cache and only the last pattern
		/// would reach the disk.
		/// </summary>
		private const uint FILE_FLAG_WRITE_THROUGH	= 0x80000000;

		private const uint GENERIC_WRITE			= 0x40000000;
		private const uint FILE_SHARE_READ			= 0x00000001;
		private const uint FILE_SHARE_WRITE			= 0x00000002;
		private const uint FILE_SHARE_DELETE		= 0x00000004;
		private const uint OPEN_EXISTING			= 3;
		private const uint FILE_BEGIN				= 0;
		private const uint FILE_END					= 2;

		/// <summary>
		/// This value is a SetFilePointer move method. Unlike its neighbours it is a mutable
		/// instance field, not a const, so it cannot be used where a constant is required.
		/// </summary>
		int FILE_CURRENT							= 1;

		[DllImport ("user32.dll", EntryPoint="RegisterHotKey", SetLastError=true)]
		public static extern bool User32_RegisterHotKey(IntPtr hWnd, int id, KeyModifiers fsModifiers, Keys vk);

		[DllImport ("user32.dll", EntryPoint="UnregisterHotKey", SetLastError=true)]
		public static extern bool User32_UnregisterHotKey(IntPtr hWnd, int id);

		/// <summary>
		/// The return value is an HRESULT, not a bool. A null root path applies the call to the
		/// recycle bins of all drives, and dwFlags can suppress the confirmation, progress UI and
		/// sound.
		/// </summary>
		[DllImport("shell32.dll", CharSet=CharSet.Unicode)]
		public static extern int SHEmptyRecycleBin(IntPtr hwnd, [MarshalAs (UnmanagedType.LPTStr)] string pszRootPath, uint dwFlags);

		/// <summary>
		/// The flags decide whether the move happens now or is only recorded for the next boot. A
		/// null NewFileName turns the move into a delete.
		/// </summary>
		[DllImport("kernel32.dll")]
		public static extern bool MoveFileEx(string ExistingFileName, string NewFileName, uint dwFlags);

		[DllImport("user32.dll")]
		public static extern bool GetKeyboardState(byte[] pbKeyState);

		[DllImport("kernel32.dll")]
		private static extern int GetPrivateProfileString(string lpAppName, string lpKeyName, string lpdefault, System.Text.StringBuilder sbout, int nsize, string lpFileName);

		/// <summary>
		/// The handle comes back as an int. A failed open returns -1 (INVALID_HANDLE_VALUE), not 0,
		/// so check for -1 before writing or closing.
		/// </summary>
		[DllImport("kernel32", SetLastError=true)]
		private static extern int CreateFile(string FileName, uint DesiredAccess, uint ShareMode, uint SecurityAttributes, uint CreationDisposition, uint FlagsAndAttributes, int hTemplateFile);

		/// <summary>
		/// Declaring this unsafe means the project has to be built with unsafe code enabled. The
		/// caller must pin the buffer and keep it alive for the whole call.
		/// </summary>
		[DllImport("kernel32", SetLastError=true)]
		unsafe private static extern bool WriteFile(int hFile, void* lpBuffer, int nBytesToWrite, int* nBytesWritten, int overlapped);

		[DllImport("kernel32", SetLastError=true)]
		private static extern bool CloseHandle(int hObject);

		[DllImport("kernel32", SetLastError=true)]
		private static extern int GetLastError();

		[DllImport("kernel32.dll", SetLastError=true)]
		private static extern int FlushFileBuffers(int hFile);

		/// <summary>
		/// The high-distance argument is a plain int rather than a pointer, so only a 32-bit signed
		/// offset can be passed. Positions past 2 GB cannot be reached through this declaration.
		/// </summary>
		[DllImport("kernel32.dll", SetLastError=true)]
		private static extern int SetFilePointer(int hFile, int lDistanceToMove, int lpDistanceToMoveHigh, int dwMoveMethod);

		private string AppDataPathName				= "";
		private string MozillaPathName				= "";
		private string FirefoxPathName				= "";
		private string OperaPathName				= "";
		private string RecentPathName				= "";
		private string StartupPathName				= "";
		private string TempPathName					= "";
		private string WindowsTempPathName			= "";
		private string RootTempPathName				= "";
		private string InstallPathName				= "";

		private string Version						= "CleanMOCache 1.10";
		/// <summary>
		/// Both registry paths keep "1.0" even though Version says 1.10. Settings stored by earlier
		/// builds are only found while these paths stay unchanged.
		/// </summary>
		private string SavedCookiesRegistryKey		= "Software\\PrisaFen\\CleanMOCache 1.0\\Saved Cookies";
		private string OptionsRegistryKey			= "Software\\PrisaFen\\CleanMOCache 1.0\\Options";

		/// <summary>
		/// The array has a fixed size of 1000. Adding a 1001st list view entry through it throws
		/// IndexOutOfRangeException, so ListViewCount must stay below 1000.
		/// </summary>
		private System.Windows.Forms.ListViewItem[] item1	= new ListViewItem[1000];

		/// <summary>
		/// Both arrays are fixed at 30000 slots. Any collection step that fills them must stop at
		/// that bound or it will throw.
		/// </summary>
		private string[] FavoritesFiles						= new string[30000];
		private string[] RecursiveDirectories				= new string[30000];

		/// <summary>
		/// This counter indexes item1. It has to be reset whenever listView1 is cleared, or the
		/// indexes drift out of step with the list.
		/// </summary>
		private int ListViewCount							= 0;
		private int CleanCount								= 0;

		private bool SaveAdditive							= false;
		private bool CreateLogFiles							= false;
		private bool DoNotDeleteFiles						= false;
		private bool StealthMode							= false;
		private bool ChangedMozillaOption					= false;
		private bool ChangedFirefoxOption					= false;
		private bool hotKeySet								= false;
		private bool Loading								= true;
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
		private bool SecureWiping							= false;
		private bool OperaDisabled							= false;
		private bool Windows95								= false;
		private bool Windows98								= false;
		private bool WindowsME								= false;
		private bool Windows2000							= false;
		private bool WindowsXP								= false;
		private bool WindowsNT4								= false;

		FileStream fs;
		StreamWriter sw;

		Random random;
		EventHandler b;

		public Form1()
		{
			InitializeComponent();

			m_menu = new ContextMenu();
			// The explicit indices fix the menu order, and the "-" entries at 2 and 4 become
			// separators. Inserting an item means renumbering the ones after it.
			m_menu.MenuItems.Add(0, new MenuItem("Restore CleanMOCache", new EventHandler(Show_Click)));
			m_menu.MenuItems.Add(1, new MenuItem("Minimize To Tray", new EventHandler(Hide_Click)));
			m_menu.MenuItems.Add(2, new MenuItem("-"));
			m_menu.MenuItems.Add(3, new MenuItem("Clean All Checked Items", new EventHandler(Clean_Click)));
			m_menu.MenuItems.Add(4, new MenuItem("-"));
			m_menu.MenuItems.Add(5, new MenuItem("Exit", new EventHandler(Exit_Click)));

			m_notifyicon				= new NotifyIcon();
			m_notifyicon.Text			= Version;
			// The icon is shown before the form finishes loading, so the tray menu is usable even
			// when the window starts minimized or hidden.
			m_notifyicon.Visible		= true;
			// The icon is loaded from an embedded resource resolved relative to Form1's namespace.
			// If App.ico is not embedded under that name, the constructor throws.
			m_notifyicon.Icon			= new Icon(GetType(), "App.ico");
			m_notifyicon.ContextMenu	= m_menu;
			m_notifyicon.DoubleClick	+= new EventHandler(m_notifyicon_DoubleClick);

			// The columns are added here in code, after InitializeComponent. Status must stay
			// first because each row's first cell goes into column 0.
			listView1.View					= View.Details;
			// With LabelEdit on, users can rename the first column's text in place. Code that
			// reads item text back must not assume it is unchanged.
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
				// The tray icon is disposed explicitly because it is not in components. If it were
				// left alive, its icon would stay in the notification area after exit until the
				// mouse passes over it.
				m_notifyicon.Dispose();
				// components is null when the designer added no container-owned parts, so the
				// check avoids a NullReferenceException.
				if (components != null)
				{
					components.Dispose();
				}
			}
			// The base Dispose always runs, including when disposing is false, so that the window
			// handle is released during finalization too.
			base.Dispose(disposing);
		}
	}
}
