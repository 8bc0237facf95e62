/*
 * Handles startup, the tray and shutdown for the main cleaner window, and loads saved option
 * values from the current user's registry into its controls. Form1_Load runs first: it quits if
 * another copy is running or the history directories cannot be read, then seeds the shared random
 * generator, applies the stored options and acts on command-line arguments. Most options are
 * stored as integer registry values where 1 means on; each Set...CleaningOptions method walks a
 * key's value names and sets the matching control and, for some, a flag field. Those flags
 * (HideToTray, CleanAtMozillaShutdown and the like) then decide what hiding, closing, a tray
 * double-click and the end-session message do with the six timers.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;

using System.Xml.XPath;

using Microsoft.Win32;
using IWshRuntimeLibrary;

namespace CleanMOCache
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// The wipe count is saved first because it is only written here, not when the control
		/// changes. The tray icon is disposed so it does not linger after exit. Application.Exit
		/// raises Closing, so HideToTray is turned off first or Form1_Closing would only hide.
		/// </summary>
		protected void Exit_Click(object sender, System.EventArgs e)
		{
  			SetOptionValue("Number of Wiping Runs", (int)number_of_wipes_numericupdown.Value);
			m_notifyicon.Dispose();
			HideToTray = false;
			Application.Exit();
		}

		/// <summary>
		/// Hides the window and, for each browser whose close-time cleaning is on, starts that
		/// browser's timer with a one-second interval: timer1 for Mozilla, timer3 for Firefox and
		/// timer5 for Opera. Minimized records that the form is hidden. The HideToTray branch of
		/// Form1_Closing does the same timer work, so a change to one should be made in both.
		/// </summary>
		protected void Hide_Click(object sender, System.EventArgs e)
		{
  			Hide();
			if (CleanAtMozillaShutdown)
			{
				timer1.Interval = 1000;
				timer1.Start();
			}
			if (CleanAtFirefoxShutdown)
			{
				timer3.Interval = 1000;
				timer3.Start();
			}
			if (CleanAtOperaShutdown)
			{
				timer5.Interval = 1000;
				timer5.Start();
			}

 			Minimized = true;
		}

		/// <summary>
		/// Stops all six timers, not only the three that Hide_Click starts, so no timer keeps
		/// running while the window is visible.
		/// </summary>
		protected void Show_Click(object sender, System.EventArgs e)
		{
			Show();
			timer1.Stop();
			timer2.Stop();
			timer3.Stop();
			timer4.Stop();
			timer5.Stop();
			timer6.Stop();
			Minimized = false;
		}

		/// <summary>
		/// Each call site passes a different reason string to CleanAll; "CleanAtShutdown" and
		/// "CleanAtStartup" are the others in this class.
		/// </summary>
		protected void Clean_Click(object sender, System.EventArgs e)
		{
			CleanAll("Manual");
		}

		/// <summary>
		/// Catches window messages before default handling; every message, including the two
		/// handled here, still reaches base.WndProc at the end.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			// When Windows asks whether the session may end, this runs an optional final clean,
			// stops every timer, removes the tray icon and exits. HideToTray is cleared before
			// Application.Exit so that Form1_Closing lets the close go ahead instead of cancelling
			// it.
			if (m.Msg == (int)Win32.WM.QUERYENDSESSION)
			{
				// CleanAll runs inside the message handler, so all of its work is done before
				// base.WndProc handles the end-session query.
				if (CleanAtShutdown)
 				{
					CleanAll("CleanAtShutdown");
				}

				timer1.Stop();
				timer2.Stop();
				timer3.Stop();
				timer4.Stop();
				timer5.Stop();
				timer6.Stop();	
				m_notifyicon.Dispose();
				HideToTray = false;
				Application.Exit();
			}

			System.EventArgs e;
			// A registered hot key raises the public HotKeyPress event for outside subscribers,
			// then calls the form's own OnHotKeyPress. The null check stops the raise from
			// throwing when no one has subscribed.
			switch(m.Msg)
			{
				case (int)Win32.WM.HOTKEY:
					e = new EventArgs();
					if(HotKeyPress != null)
					{
						HotKeyPress(this, e);
					}
					this.OnHotKeyPress(this, e);
					break;
			}

			base.WndProc(ref m);
		}
		/// <summary>
		/// The STAThread attribute gives the UI thread the single-threaded apartment that Windows
		/// Forms and COM components such as the shell shortcut library expect.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			Application.Run(new Form1());
		}

		/// <summary>
		/// Order matters here: the instance and precondition checks come first, then the random
		/// seed, then the registry options, first-run work, the profile lists and the command line,
		/// and last the stealth hot key.
		/// </summary>
		private void Form1_Load(object sender, System.EventArgs e)
		{
			// A second copy exits at once; the return keeps the rest of loading from running in
			// it.
			if (CheckForOtherProcess())
			{
				Application.Exit();
				return;
			}
			// Reading the history directories is needed before anything else loads. The tray icon
			// is disposed before exit so it does not stay in the notification area.
			if (ReadHistoryDirectories() == false)
			{
				m_notifyicon.Dispose();
				Application.Exit();
				return;
			}


			// The cast keeps the low 32 bits of the current tick count, which is enough for a seed
			// that varies between runs. The resulting generator is kept in the random field for
			// use elsewhere in the class.
			int Seed;
			Seed = (int)System.DateTime.Now.Ticks;
			random = new Random(Seed);

			// CreateFirstRunKeys runs before SetCleaningOptions so that any values it writes are
			// picked up when the options key is read. FirstRun, tested below, is set only from the
			// First Run value during that read.
			CreateFirstRunKeys();
			SetCleaningOptions();
			if (OperaDisabled == false)
			{
				SetOperaCleaningOptions();
			}
			// StealthMode alone decides whether the tray icon shows; SetCleaningOptions only sets
			// the stealth checkbox, not this field.
			if (StealthMode)
			{		
				m_notifyicon.Visible = false;		
			}
			else
			{
				m_notifyicon.Visible = true;
			}
			// The Firefox notice appears at most once, because its option is set to 0 right after
			// the modal dialog closes. First Run is then written as 0 and the field cleared, so
			// later starts skip this block.
			if (FirstRun)
			{
				int NoticeValue;
				NoticeValue = GetOptionValue("Firefox Notice");
				if (NoticeValue == 1)
				{
					FirefoxNotice FoxNotice;
					FoxNotice = new FirefoxNotice();
					FoxNotice.ShowDialog();
					SetOptionValue("Firefox Notice", 0);
				}
				WriteExistingAdditivesToRegistry();
				SetOptionValue("First Run", 0);
				FirstRun = false;
			}

			AdditivesTabSelected();
			ReadProfiles(mozilla_profiles_listbox, "Mozilla");
			ReadProfiles(firefox_profiles_listbox, "Firefox");
			
			// args[0] is the executable path, so the mode switch, if any, is at index 1.
			String[] args = Environment.GetCommandLineArgs();
			if (args.Length > 1)
			{
				// CLEANTHENEXIT is matched in any case because of ToUpper. The finish splash is
				// turned off because the program exits straight after cleaning. Application.Exit
				// does not return from this method, so the statements after this block still run.
				if (args[1].ToUpper() == "CLEANTHENEXIT")
				{
				 	ShowFinishSplash = false;
				 	CleanAll("CleanAtStartup");
					m_notifyicon.Dispose();
					HideToTray = false;
					Application.Exit();
				}
			}
			// Cleaning at startup needs both the stored option and a "clean" argument. That
			// argument is matched exactly, so a plain launch never cleans even when the option is
			// on. Either of the two Windows-start radio settings can turn CleanAtStartup on.
			if (CleanAtStartup)
			{
				if (args.Length > 1)
 				{
					if (args[1] == "clean")
					{
				 		CleanAll("CleanAtStartup");
					}
				}
			}

			// Loading is switched off only after all stored values are in the controls and the
			// stealth hot key is registered.
			Minimized = false;
			RegisterStealthKey();
			Loading = false;
		}

		/// <summary>
		/// Restores the window the same way Show_Click does: it stops every timer first and then
		/// shows the form.
		/// </summary>
		private void m_notifyicon_DoubleClick(Object Sender, System.EventArgs e)
		{
			timer1.Stop();
			timer2.Stop();
			timer3.Stop();
			timer4.Stop();
			timer5.Stop();
			timer6.Stop();
			Minimized = false;
			Show();
		}

		/// <summary>
		/// Returns true when another process has the same process name as this one. A failure to
		/// get either the current process or the list returns false, so an error lets this instance
		/// start rather than stop it. Example: with two copies running, the list holds two
		/// processes, one Id differs from ours, and the result is true.
		/// </summary>
		private bool CheckForOtherProcess()
		{
			Process CurrentProcess;
			try
			{
				CurrentProcess = Process.GetCurrentProcess();
			}
			catch
			{
				return false;
			}

			Process[] ProcessList;
			try
			{
				ProcessList = Process.GetProcessesByName(CurrentProcess.ProcessName);
			}
			catch
			{
				return false;
			}

			bool OtherProcessFound;
			OtherProcessFound = false;
			// The current process is in the list too, so Ids are compared to skip it; the loop
			// stops at the first different Id.
			foreach (Process TempProcess in ProcessList)
			{
				if (TempProcess.Id != CurrentProcess.Id)
				{
					OtherProcessFound = true;
					break;
				}
			}
			if (OtherProcessFound == false)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// With HideToTray on, the close is cancelled: the form is hidden and taken off the
		/// taskbar, and the browser timers start as in Hide_Click. With it off, the close goes
		/// ahead, which is why the exit paths clear it before Application.Exit.
		/// </summary>
		private void Form1_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (HideToTray)
			{
				if (CleanAtMozillaShutdown)
				{
					timer1.Interval = 1000;
					timer1.Start();
				}
				if (CleanAtFirefoxShutdown)
				{
					timer3.Interval = 1000;
					timer3.Start();
				}
				if (CleanAtOperaShutdown)
				{
					timer5.Interval = 1000;
					timer5.Start();
				}
				ShowInTaskbar = false;
				Visible = false;
				e.Cancel = true;
				Minimized = true;
			}
		}

		/// <summary>
		/// Reads every value under OptionsRegistryKey in HKEY_CURRENT_USER and copies it to its
		/// control and, for some options, to a flag field. Names must match exactly, and unknown
		/// names are ignored. Value is reset to 0 before each name, and a failed read or cast is
		/// swallowed, so a broken value acts as 0 (off). Options missing from the key leave their
		/// controls unchanged.
		/// </summary>
		private void SetCleaningOptions()
		{
            // The captions for the two temp directories are set before the key is opened, so they
            // are correct even when the key is missing.
            clean_windows_temp_checkbox.Text = "Clean " + WindowsTempPathName.ToUpper() + " Directory";
            clean_root_temp_checkbox.Text = "Clean " + RootTempPathName.ToUpper() + " Directory";

			RegistryKey QueryOptions;
			QueryOptions = Registry.CurrentUser.OpenSubKey(OptionsRegistryKey);
			// A missing key returns at once, before the A to Z letters are added to the stealth
			// letter combo box at the end.
			if (QueryOptions == null)
			{
				return;
			}
			string[] OptionNames = QueryOptions.GetValueNames();
			int Value;
			DirectoryInfo tempDir;

			foreach (String OptionName in OptionNames)
			{
				Value = 0;
				if (OptionName == "Clean Recent Documents")
				{
					try
					{
						// The (int) cast unboxes the stored object, which works only for a DWORD
						// value. Any other type throws, and Value stays 0.
						Value = (int)QueryOptions.GetValue(OptionName);
					}
					catch
					{
					}
					if (Value == 1)
					{
						clean_recent_checkbox.Checked = true;
					}
					else
					{
						clean_recent_checkbox.Checked = false;
					}
				}
				if (OptionName == "Clean Start Run History")
				{
					try
					{
						Value = (int)QueryOptions.GetValue(OptionName);
					}
					catch
					{
					}
					if (Value == 1)
					{
						clean_run_checkbox.Checked = true;
					}
					else
					{
						clean_run_checkbox.Checked = false;
					}
				}
				if (OptionName == "Clean Search History")
				{
					try
					{
						Value = (int)QueryOptions.GetValue(OptionName);
					}
					catch
					{
					}
					if (Value == 1)
					{
						clean_search_checkbox.Checked = true;
					}
					else
					{
						clean_search_checkbox.Checked = false;
					}	
				}
				if (OptionName == "Clean User Temp Directory")
				{
					try
					{
						Value = (int)QueryOptions.GetValue(OptionName);
					}
					catch
					{
					}
					if (Value == 1)
					{
						clean_temp_checkbox.Checked = true;
					}
					else
					{
						clean_temp_checkbox.Checked = false;
					}	
				}
				if (OptionName == "Clean Windows Temp Directory")
				{
					try
					{
						Value = (int)QueryOptions.GetValue(OptionName);
					}
					catch
					{
					}
					if (Value == 1)
					{
						clean_windows_temp_checkbox.Checked = true;
					}
					else
					{
						clean_windows_temp_checkbox.Checked = false;
					}	
				}
				if (OptionName == "Clean Root Temp Directory")
				{
					try
					{
						Value = (int)QueryOptions.GetValue(OptionName);
					}
					catch
					{
					}

					// The stored root temp setting is used only when that directory exists. If it
					// does not, the box is unticked and disabled, whatever is stored.
					tempDir = new DirectoryInfo(RootTempPathName);	
					if (tempDir.Exists)
					{
						if (Value == 1)
						{
							clean_root_temp_checkbox.Checked = true;
						}
						else
						{
							clean_root_temp_checkbox.Checked = false;
						}	
					}
					else
					{
						clean_root_temp_checkbox.Checked = false;
						clean_root_temp_checkbox.Enabled = false;
					}

				}
				if (OptionName == "Clean MRUs")
				{
					try
					{
						Value = (int)QueryOptions.GetValue(OptionName);
					}
					catch
					{
					}
					if (Value == 1)
					{
						clean_MRU_checkbox.Checked = true;
					}
					else
					{
						clean_MRU_checkbox.Checked = false;
					}	
				}
				if (OptionName == "Clean Recycle Bin")
				{
					try
					{
						Value = (int)QueryOptions.GetValue(OptionName);
					}
					catch
					{
					}
					if (Value == 1)
					{
						empty_recycle_checkbox.Checked = true;
					}
					else
					{
						empty_recycle_checkbox.Checked = false;
					}	
				}
				if (OptionName == "Clean Media Player")
				{
					try
					{
						Value = (int)QueryOptions.GetValue(OptionName);
					}
					catch
					{
					}
					if (Value == 1)
					{
						clean_media_player_checkbox.Checked = true;
					}
					else
					{
						clean_media_player_checkbox.Checked = false;
					}	
				}
				if (OptionName == "Clean Word Pad")
				{
					try
					{
						Value = (int)QueryOptions.GetValue(OptionName);
					}
					catch
					{
					}
					if (Value == 1)
					{
						clean_word_pad_checkbox.Checked = true;
					}
					else
					{
						clean_word_pad_checkbox.Checked = false;
					}	
				}
				if (OptionName == "Clear Clipboard")
				{
					try
					{
						Value = (int)QueryOptions.GetValue(OptionName);
					}
					catch
					{
					}
					if (Value == 1)
					{
						clear_clipboard_checkbox.Checked = true;
					}
					else
					{
						clear_clipboard_checkbox.Checked = false;
					}	
				}
				if (OptionName == "Clean Microsoft Word")
				{
					try
					{
						Value = (int)QueryOptions.GetValue(OptionName);
					}
					catch
					{
					}
					if (Value == 1)
					{
						ms_word_checkbox.Checked = true;
					}
					else
					{
						ms_word_checkbox.Checked = false;
					}	
				}
				if (OptionName == "Clean Microsoft Excel")
				{
					try
					{
						Value = (int)QueryOptions.GetValue(OptionName);
					}
					catch
					{
					}
					if (Value == 1)
					{
						ms_excel_checkbox.Checked = true;
					}
					else
					{
						ms_excel_checkbox.Checked = false;
					}	
				}
				if (OptionName == "Clean Microsoft Access")
				{
					try
					{
						Value = (int)QueryOptions.GetValue(OptionName);
					}
					catch
					{
					}
					if (Value == 1)
					{
						ms_access_checkbox.Checked = true;
					}
					else
					{
						ms_access_checkbox.Checked = false;
					}	
				}
				if (OptionName == "Clean Microsoft Powerpoint")
				{
					try
					{
						Value = (int)QueryOptions.GetValue(OptionName);
					}
					catch
					{
					}
					if (Value == 1)
					{
						ms_powerpoint_checkbox.Checked = true;
					}
					else
					{
						ms_powerpoint_checkbox.Checked = false;
					}	
				}
				if (OptionName == "Clean Microsoft Project")
				{
					try
					{
						Value = (int)QueryOptions.GetValue(OptionName);
					}
					catch
					{
					}
					if (Value == 1)
					{
						ms_project_checkbox.Checked = true;
					}
					else
					{
						ms_project_checkbox.Checked = false;
					}	
				}
				if (OptionName == "Clean Microsoft Outlook")
				{
					try
					{
						Value = (int)QueryOptions.GetValue(OptionName);
					}
					catch
					{
					}
					if (Value == 1)
					{
						ms_outlook_checkbox.Checked = true;
					}
					else
					{
						ms_outlook_checkbox.Checked = false;
					}	
				}
				// Besides ticking its checkbox, this option also sets the RunAdditives field; Hide
				// to Tray, the start and shutdown options and the close-time browser options
				// follow the same pattern with their own fields.
				if (OptionName == "Run Additives")
				{
					try
					{
						Value = (int)QueryOptions.GetValue(OptionName);
					}
					catch
					{
					}
					if (Value == 1)
					{
						run_additives_checkbox.Checked = true;
						RunAdditives = true;
					}
					else
					{
						run_additives_checkbox.Checked = false;
						RunAdditives = false;
					}	
				}
				if (OptionName == "Hide to Tray")
				{
					try
					{
						Value = (int)QueryOptions.GetValue(OptionName);
					}
					catch
					{
					}
					if (Value == 1)
					{
						hide_to_tray_checkbox.Checked = true;
						HideToTray = true;
					}
					else
					{
						hide_to_tray_checkbox.Checked = false;
						HideToTray = false;
					}	
				}
				if (OptionName == "Create Log Files")
				{
					try
					{
						Value = (int)QueryOptions.GetValue(OptionName);
					}
					catch
					{
					}
					if (Value == 1)
					{
						create_logs_checkbox.Checked = true;
					}
					else
					{
						create_logs_checkbox.Checked = false;
					}	
				}
				if (OptionName == "Do Not Delete Files")
				{
					try
					{
						Value = (int)QueryOptions.GetValue(OptionName);
					}
					catch
					{
					}
					if (Value == 1)
					{
						do_not_delete_files_checkbox.Checked = true;
					}
					else
					{
						do_not_delete_files_checkbox.Checked = false;
					}	
				}
				if (OptionName == "Stealth Mode") 
				{
					try
					{
						Value = (int)QueryOptions.GetValue(OptionName);
					}
					catch
					{
					}
					if (Value == 1)
					{
						stealth_mode_checkbox.Checked = true;
					}
					else
					{
						stealth_mode_checkbox.Checked = false;
					}
				}
				// This option also enables or disables the three start-time radio buttons, so they
				// can be chosen only while the program starts with Windows.
				if (OptionName == "Run at Windows Startup")
				{
					try
					{
						Value = (int)QueryOptions.GetValue(OptionName);
					}
					catch
					{
					}
					if (Value == 1)
					{
						run_at_windows_start_checkbox.Checked = true;
						no_clean_radiobutton.Enabled = true;
						clean_at_startup_radiobutton.Enabled = true;
						clean_at_startup_then_exit_radiobutton.Enabled = true;
						RunAtStartup = true;
					}
					else
					{
						run_at_windows_start_checkbox.Checked = false;
						no_clean_radiobutton.Enabled = false;
						clean_at_startup_radiobutton.Enabled = false;
						clean_at_startup_then_exit_radiobutton.Enabled = false;
						RunAtStartup = false;
					}	
				}
				if (OptionName == "Minimize to Tray at Startup")
				{
					try
					{
						Value = (int)QueryOptions.GetValue(OptionName);
					}
					catch
					{
					}
					if (Value == 1)
					{
						minimize_to_tray_at_startup_checkbox.Checked = true;
						MinimizeToTrayAtStartup = true;
					}
					else
					{
						minimize_to_tray_at_startup_checkbox.Checked = false;
						MinimizeToTrayAtStartup = false;
					}
				}
				if (OptionName == "Do Not Clean at Windows Start")
				{
					try
					{
						Value = (int)QueryOptions.GetValue(OptionName);
					}
					catch
					{
					}
					if (Value == 1)
					{
						no_clean_radiobutton.Checked = true;
					}
					else
					{
						no_clean_radiobutton.Checked = false;
					}	
				}
				if (OptionName == "Clean at Windows Start")
				{
					try
					{
						Value = (int)QueryOptions.GetValue(OptionName);
					}
					catch
					{
					}
					if (Value == 1)
					{
						clean_at_startup_radiobutton.Checked = true;
						CleanAtStartup = true;
					}
					else
					{
						clean_at_startup_radiobutton.Checked = false;
						CleanAtStartup = false;
					}	
				}
				// A 1 sets CleanAtStartup; a 0 leaves the field as it was.
				if (OptionName == "Clean at Windows Start then Exit")
				{
					try
					{
						Value = (int)QueryOptions.GetValue(OptionName);
					}
					catch
					{
					}
					if (Value == 1)
					{
						clean_at_startup_then_exit_radiobutton.Checked = true;
						CleanAtStartup = true;
					}
					else
					{
						clean_at_startup_then_exit_radiobutton.Checked = false;
                        if (CleanAtStartup == false)
						{
							CleanAtStartup = false; 
						}
					}	
				}
				if (OptionName == "Clean at Windows Shutdown")
				{
					try
					{
						Value = (int)QueryOptions.GetValue(OptionName);
					}
					catch
					{
					}
					if (Value == 1)
					{
						clean_at_shutdown_checkbox.Checked = true;
						CleanAtShutdown = true;
					}
					else
					{
						clean_at_shutdown_checkbox.Checked = false;
						CleanAtShutdown = false;
					}	
				}
				if (OptionName == "Show Splash Screen")
				{
					try
					{
						Value = (int)QueryOptions.GetValue(OptionName);
					}
					catch
					{
					}
					if (Value == 1)
					{
						show_splash_checkbox.Checked = true;
						ShowFinishSplash = true;
					}
					else
					{
						show_splash_checkbox.Checked = false;
						ShowFinishSplash = false;
					}	
				}
				// The two cookie-matching values are read into Value, but nothing here uses them.
				if (OptionName == "Match Cookies to Favorites")
				{
					try
					{
						Value = (int)QueryOptions.GetValue(OptionName);
					}
					catch
					{
					}
				}
				if (OptionName == "Match Cookies to Managed Sites")
				{
					try
					{
						Value = (int)QueryOptions.GetValue(OptionName);
					}
					catch
					{
					}
				}
				if (OptionName == "Clean Windows Items at Windows Start") 
				{
					try
					{
						Value = (int)QueryOptions.GetValue(OptionName);
					}
					catch
					{
					}
					if (Value == 1)
					{
						windows_start_checkbox.Checked = true;
					}
					else
					{
						windows_start_checkbox.Checked = false;
					}		
				}
				if (OptionName == "Clean Windows Items at Windows Shutdown")
				{
					try
					{
						Value = (int)QueryOptions.GetValue(OptionName);
					}
					catch
					{
					}
					if (Value == 1)
					{
						windows_shutdown_checkbox.Checked = true;
					}
					else
					{
						windows_shutdown_checkbox.Checked = false;
					}		
				}
				if (OptionName == "Clean Windows Items at Browser Close")
				{
					try
					{
						Value = (int)QueryOptions.GetValue(OptionName);
					}
					catch
					{
					}
					if (Value == 1)
					{
						windows_close_checkbox.Checked = true;
					}
					else
					{
						windows_close_checkbox.Checked = false;
					}		
				}
				if (OptionName == "Clean Windows Applications at Windows Start")
				{
					try
					{
						Value = (int)QueryOptions.GetValue(OptionName);
					}
					catch
					{
					}
					if (Value == 1)
					{
						windows_app_start_checkbox.Checked = true;
					}
					else
					{
						windows_app_start_checkbox.Checked = false;
					}		
				}
				if (OptionName == "Clean Windows Applications at Windows Shutdown")
				{
					try
					{
						Value = (int)QueryOptions.GetValue(OptionName);
					}
					catch
					{
					}
					if (Value == 1)
					{
						windows_app_shutdown_checkbox.Checked = true;
					}
					else
					{
						windows_app_shutdown_checkbox.Checked = false;
					}		
				}
				if (OptionName == "Clean Windows Applications at Browser Close")
				{
					try
					{
						Value = (int)QueryOptions.GetValue(OptionName);
					}
					catch
					{
					}
					if (Value == 1)
					{
						windows_app_close_checkbox.Checked = true;
					}
					else
					{
						windows_app_close_checkbox.Checked = false;
					}		
				}
				// Firefox Version maps 1, 7, 8 and 9 to radio buttons, and 7 selects the 8plus
				// button. Any other number, including 0 from a failed read, leaves all four
				// buttons as they were.
				if (OptionName == "Firefox Version") 
				{
					try
					{
						Value = (int)QueryOptions.GetValue(OptionName);
					}
					catch
					{
					}
					if (Value == 7)
					{
						version_1_radiobutton.Checked = false;
						version_8_radiobutton.Checked = false;
						version_8plus_radiobutton.Checked = true;
						version_9_radiobutton.Checked = false;
					}
					else if (Value == 8)
					{
						version_1_radiobutton.Checked = false;
						version_8_radiobutton.Checked = true;
						version_8plus_radiobutton.Checked = false;
						version_9_radiobutton.Checked = false;
					}
					else if (Value == 9)
					{
						version_1_radiobutton.Checked = false;
						version_8_radiobutton.Checked = false;
						version_8plus_radiobutton.Checked = false;
						version_9_radiobutton.Checked = true;
					}
					else if (Value == 1)
					{
						version_1_radiobutton.Checked = true;
						version_8_radiobutton.Checked = false;
						version_8plus_radiobutton.Checked = false;
						version_9_radiobutton.Checked = false;
					}
				}
				// Scheme numbers 0 to 3 select CleanMOCache, Blue, Green or Gray and store that
				// name in ColorScheme; other numbers change nothing. Unlike most options, a failed
				// read here gives 0 and so picks the CleanMOCache scheme.
				if (OptionName == "CleanMOCache Color Scheme") 
				{
					try
					{
						Value = (int)QueryOptions.GetValue(OptionName);
					}
					catch
					{
					}
					if (Value == 0)
					{
						cleancache_scheme_radiobutton.Checked = true;
						blue_scheme_radiobutton.Checked = false;
						green_scheme_radiobutton.Checked = false;
						grey_scheme_radiobutton.Checked = false;
						ColorScheme = "CleanMOCache";
					}
					else if (Value == 1)
					{
						cleancache_scheme_radiobutton.Checked = false;
						blue_scheme_radiobutton.Checked = true;
						green_scheme_radiobutton.Checked = false;
						grey_scheme_radiobutton.Checked = false;
						ColorScheme = "Blue";
					}
					else if (Value == 2)
					{
						cleancache_scheme_radiobutton.Checked = false;
						blue_scheme_radiobutton.Checked = false;
						green_scheme_radiobutton.Checked = true;
						grey_scheme_radiobutton.Checked = false;
						ColorScheme = "Green";
					}
					else if (Value == 3)
					{
						cleancache_scheme_radiobutton.Checked = false;
						blue_scheme_radiobutton.Checked = false;
						green_scheme_radiobutton.Checked = false;
						grey_scheme_radiobutton.Checked = true;
						ColorScheme = "Gray";
					}
				}
				// 0 turns wiping off and disables all wiping controls. 1 only ticks the box and
				// keeps the current scheme. 2 to 4 also pick the scheme: Single, DoD or Gutmann.
				if (OptionName == "Secure Wiping")
				{
					try
					{
						Value = (int)QueryOptions.GetValue(OptionName);
					}
					catch
					{
					}
					// Only a 0 changes SecureWiping, setting it to false and disabling the scheme
					// and count controls; for 1 to 4 this method leaves SecureWiping as it was.
					if (Value == 0)
					{
						secure_wiping_checkbox.Checked = false;
						specific_number_radiobutton.Enabled = false;
						dod_radiobutton.Enabled = false;
						gutmann_radiobutton.Enabled = false;
						number_of_wipes_numericupdown.Enabled = false;
						SecureWiping = false;
					}
					else if (Value == 1)
					{
						secure_wiping_checkbox.Checked = true;
					}
					else if (Value == 2)
					{
						secure_wiping_checkbox.Checked = true;
						specific_number_radiobutton.Checked = true;
						SecureWipingScheme = "Single";
					}
					else if (Value == 3)
					{
						secure_wiping_checkbox.Checked = true;
						dod_radiobutton.Checked = true;
						SecureWipingScheme = "DoD";
					}
					else if (Value == 4)
					{
						secure_wiping_checkbox.Checked = true;
						gutmann_radiobutton.Checked = true;
						SecureWipingScheme = "Gutmann";
					}
				}
				// This is the one string value. A stored value of another type makes the cast
				// throw, the error is ignored, and the combo box text stays as it was. The text is
				// set here, before the letter items are added after the loop.
				if (OptionName == "Stealth Letter") 
				{
					try
					{
						stealth_letter_combobox.Text = (string)QueryOptions.GetValue(OptionName);
					}
					catch
					{
					}
				}
				if (OptionName == "First Run") 
				{
					try
					{
						Value = (int)QueryOptions.GetValue(OptionName);
					}
					catch
					{
					}
					if (Value == 1)
					{
						FirstRun = true;
					}
					else
					{
						FirstRun = false;
					}
				}

				// The stored count must lie between the control's Minimum and Maximum, because the
				// Value setter throws ArgumentOutOfRangeException outside that range and this
				// assignment is outside the try. A failed read passes 0, which must also be in
				// range.
				if (OptionName == "Number of Wiping Runs")
				{
					try
					{
						Value = (int)QueryOptions.GetValue(OptionName);
					}
					catch
					{
					}
					number_of_wipes_numericupdown.Value = Value;
				}

				// The three browser delays follow the same pattern and the same range rule as the
				// wipe count.
				if (OptionName == "Mozilla Delay") 
				{
					try
					{
						Value = (int)QueryOptions.GetValue(OptionName);
					}
					catch
					{
					}
					mozilla_delay_numericupdown.Value = Value;
				}
				if (OptionName == "Firefox Delay") 
				{
					try
					{
						Value = (int)QueryOptions.GetValue(OptionName);
					}
					catch
					{
					}
					firefox_delay_numericupdown.Value = Value;
				}
				if (OptionName == "Opera Delay") 
				{
					try
					{
						Value = (int)QueryOptions.GetValue(OptionName);
					}
					catch
					{
					}
					opera_delay_numericupdown.Value = Value;
				}
				if (OptionName == "Clean Mozilla Items at Windows Start")
				{
					try
					{
						Value = (int)QueryOptions.GetValue(OptionName);
					}
					catch
					{
					}
					if (Value == 1)
					{
						mozilla_windows_start_checkbox.Checked = true;
					}
					else
					{
						mozilla_windows_start_checkbox.Checked = false;
					}
				}
				// The close-time options for Mozilla and Firefox also set CleanAtMozillaShutdown
				// and CleanAtFirefoxShutdown, which decide whether hiding the window starts timer1
				// or timer3.
				if (OptionName == "Clean Mozilla Items at Mozilla Close")
				{
					try
					{
						Value = (int)QueryOptions.GetValue(OptionName);
					}
					catch
					{
					}
					if (Value == 1)
					{
						mozilla_close_checkbox.Checked = true;
						CleanAtMozillaShutdown = true;
					}
					else
					{
						mozilla_close_checkbox.Checked = false;
						CleanAtMozillaShutdown = false;
					}
				}
				if (OptionName == "Clean Mozilla Items at Windows Shutdown")
				{
					try
					{
						Value = (int)QueryOptions.GetValue(OptionName);
					}
					catch
					{
					}
					if (Value == 1)
					{
						mozilla_windows_shutdown_checkbox.Checked = true;
					}
					else
					{
						mozilla_windows_shutdown_checkbox.Checked = false;
					}
				}
				if (OptionName == "Clean Firefox Items at Windows Start")
				{
					try
					{
						Value = (int)QueryOptions.GetValue(OptionName);
					}
					catch
					{
					}
					if (Value == 1)
					{
						firefox_windows_start_checkbox.Checked = true;
					}
					else
					{
						firefox_windows_start_checkbox.Checked = false;
					}
				}
				if (OptionName == "Clean Firefox Items at Firefox Close")
				{
					try
					{
						Value = (int)QueryOptions.GetValue(OptionName);
					}
					catch
					{
					}
					if (Value == 1)
					{
						firefox_close_checkbox.Checked = true;
						CleanAtFirefoxShutdown = true;
					}
					else
					{
						firefox_close_checkbox.Checked = false;
						CleanAtFirefoxShutdown = false;
					}
				}
				if (OptionName == "Clean Firefox Items at Windows Shutdown")
				{
					try
					{
						Value = (int)QueryOptions.GetValue(OptionName);
					}
					catch
					{
					}
					if (Value == 1)
					{
						firefox_windows_shutdown_checkbox.Checked = true;
					}
					else
					{
						firefox_windows_shutdown_checkbox.Checked = false;
					}
				}
			}

			// After all values are read, one item is added for each letter from A to Z, 26 in all.
			// Each call adds them again, so the method is meant to run once per form.
			int Char;
			for (Char = 'A'; Char <= 'Z'; Char++)
			{	
				stealth_letter_combobox.Items.Add((char)Char);
			}

			// Releases the registry handle that was opened at the top of the method.
			QueryOptions.Close();
		}

		/// <summary>
		/// Loads one Mozilla profile's options from
		/// ProgramRegistryKey\Mozilla\&lt;Profile&gt;\Options under HKEY_CURRENT_USER into the six
		/// Mozilla checkboxes. Each value works as in SetCleaningOptions: names must match exactly,
		/// a 1 ticks the box, anything else or a failed read unticks it, and a missing value leaves
		/// the box alone. Example: Profile "default" opens ...\Mozilla\default\Options.
		/// </summary>
		private void SetMozillaCleaningOptions(string Profile)
		{
			string SubKey;
			SubKey = ProgramRegistryKey + "\\Mozilla\\" + Profile + "\\Options";
			RegistryKey QueryOptions;
			// A missing key, such as for a profile that was never saved, returns without changing
			// any checkbox.
			QueryOptions = Registry.CurrentUser.OpenSubKey(SubKey);
			if (QueryOptions == null)
			{
				return;
			}
			string[] OptionNames = QueryOptions.GetValueNames();
			int Value;

			foreach (String OptionName in OptionNames)
			{
				Value = 0;
				if (OptionName == "Clean Mozilla AutoComplete") 
				{
					try
					{
						Value = (int)QueryOptions.GetValue(OptionName);
					}
					catch
					{
					}
					if (Value == 1)
					{
						clean_mozilla_autocomplete_checkbox.Checked = true;
					}
					else
					{
						clean_mozilla_autocomplete_checkbox.Checked = false;
					}
				}
				if (OptionName == "Clean Mozilla Cache") 
				{
					try
					{
						Value = (int)QueryOptions.GetValue(OptionName);
					}
					catch
					{
					}
					if (Value == 1)
					{
						clean_mozilla_cache_checkbox.Checked = true;
					}
					else
					{
						clean_mozilla_cache_checkbox.Checked = false;
					}
				}
				if (OptionName == "Clean Mozilla Cookies") 
				{
					try
					{
						Value = (int)QueryOptions.GetValue(OptionName);
					}
					catch
					{
					}
					if (Value == 1)
					{
						clean_mozilla_cookies_checkbox.Checked = true;
					}
					else
					{
						clean_mozilla_cookies_checkbox.Checked = false;
					}
				}
				if (OptionName == "Clean Mozilla History") 
				{
					try
					{
						Value = (int)QueryOptions.GetValue(OptionName);
					}
					catch
					{
					}
					if (Value == 1)
					{
						clean_mozilla_history_checkbox.Checked = true;
					}
					else
					{
						clean_mozilla_history_checkbox.Checked = false;
					}
				}
				// The Logins value drives the password checkbox; the same pairing is used in the
				// Firefox loader.
				if (OptionName == "Clean Mozilla Logins") 
				{
					try
					{
						Value = (int)QueryOptions.GetValue(OptionName);
					}
					catch
					{
					}
					if (Value == 1)
					{
						clean_mozilla_password_checkbox.Checked = true;
					}
					else
					{
						clean_mozilla_password_checkbox.Checked = false;
					}
				}
				if (OptionName == "Clean Mozilla Typed URLs") 
				{
					try
					{
						Value = (int)QueryOptions.GetValue(OptionName);
					}
					catch
					{
					}
					if (Value == 1)
					{
						clean_mozilla_typed_urls_checkbox.Checked = true;
					}
					else
					{
						clean_mozilla_typed_urls_checkbox.Checked = false;
					}
				}
			}
			QueryOptions.Close();
		}

		/// <summary>
		/// Works like the Mozilla loader but uses the Firefox subkey,
		/// ProgramRegistryKey\Firefox\&lt;Profile&gt;\Options, and the six Firefox checkboxes. The
		/// two loaders match option names by literal strings, so a renamed value must be changed in
		/// the one that reads it.
		/// </summary>
		private void SetFirefoxCleaningOptions(string Profile)
		{
			string SubKey;
			SubKey = ProgramRegistryKey + "\\Firefox\\" + Profile + "\\Options";
			RegistryKey QueryOptions;
			QueryOptions = Registry.CurrentUser.OpenSubKey(SubKey);
			// A missing key returns without changing any Firefox checkbox.
			if (QueryOptions == null)
			{
				return;
			}
			string[] OptionNames = QueryOptions.GetValueNames();
			int Value;

			foreach (String OptionName in OptionNames)
			{
				// Value is reset for each name so a failed read is treated as 0, which unticks the
				// box, rather than reusing the previous option's number.
				Value = 0;

				if (OptionName == "Clean Firefox AutoComplete") 
				{
					try
					{
						Value = (int)QueryOptions.GetValue(OptionName);
					}
					catch
					{
					}
					if (Value == 1)
					{
						clean_firefox_autocomplete_checkbox.Checked = true;
					}
					else
					{
						clean_firefox_autocomplete_checkbox.Checked = false;
					}
				}
				if (OptionName == "Clean Firefox Cache") 
				{
					try
					{
						Value = (int)QueryOptions.GetValue(OptionName);
					}
					catch
					{
					}
					if (Value == 1)
					{
						clean_firefox_cache_checkbox.Checked = true;
					}
					else
					{
						clean_firefox_cache_checkbox.Checked = false;
					}
				}
				if (OptionName == "Clean Firefox Cookies") 
				{
					try
					{
						Value = (int)QueryOptions.GetValue(OptionName);
					}
					catch
					{
					}
					if (Value == 1)
					{
						clean_firefox_cookies_checkbox.Checked = true;
					}
					else
					{
						clean_firefox_cookies_checkbox.Checked = false;
					}
				}
				if (OptionName == "Clean Firefox History") 
				{
					try
					{
						Value = (int)QueryOptions.GetValue(OptionName);
					}
					catch
					{
					}
					if (Value == 1)
					{
						clean_firefox_history_checkbox.Checked = true;
					}
					else
					{
						clean_firefox_history_checkbox.Checked = false;
					}
				}
				if (OptionName == "Clean Firefox Logins") 
				{
					try
					{
						Value = (int)QueryOptions.GetValue(OptionName);
					}
					catch
					{
					}
					if (Value == 1)
					{
						clean_firefox_password_checkbox.Checked = true;
					}
					else
					{
						clean_firefox_password_checkbox.Checked = false;
					}
				}
				if (OptionName == "Clean Firefox Typed URLs") 
				{
					try
					{
						Value = (int)QueryOptions.GetValue(OptionName);
					}
					catch
					{
					}
					if (Value == 1)
					{
						clean_firefox_typed_urls_checkbox.Checked = true;
					}
					else
					{
						clean_firefox_typed_urls_checkbox.Checked = false;
					}
				}
			}
			QueryOptions.Close();
		}
	}
}
