/*
 * Tests of how the program starts, keeps its options and quits. Each test builds Form1 through
 * ProgramTest's Start, sets its controls by field name, and then checks the form's fields, the
 * values under the Program registry key and files in the temporary folder tree. Restart disposes
 * the window and builds a new one, so anything that survives it must come back from the registry.
 * The stealth test sends real key events through the X test extension, so it needs an X display.
 * The shell-folder test starts the program as a separate process.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

public class StartTests : ProgramTest
{
	/// <summary>
	/// These libraries are bound on the first call, so a host without them fails only in
	/// PressControlAltAnd.
	/// </summary>
	[DllImport("libX11.so.6")]
	static extern IntPtr XOpenDisplay(IntPtr name);
	[DllImport("libX11.so.6")]
	static extern byte XKeysymToKeycode(IntPtr display, IntPtr keysym);
	[DllImport("libX11.so.6")]
	static extern int XCloseDisplay(IntPtr display);
	[DllImport("libXtst.so.6")]
	static extern int XTestFakeKeyEvent(IntPtr display, int keycode, int press, IntPtr delay);

	/// <summary>CTRL + ALT + the letter, pressed and let go on the test's X display as a keyboard does.</summary>
	static void PressControlAltAnd(char letter)
	{
		IntPtr display = XOpenDisplay(IntPtr.Zero);
		// Keycodes are looked up on this display because they depend on its keyboard map. The
		// letter is lowered because Latin keysyms equal the lowercase character code, e.g. 'Q'
		// gives 0x71.
		int[] keys = { XKeysymToKeycode(display, (IntPtr)0xffe3), XKeysymToKeycode(display, (IntPtr)0xffe9), XKeysymToKeycode(display, (IntPtr)char.ToLower(letter)) };
		foreach (int key in keys)
			XTestFakeKeyEvent(display, key, 1, IntPtr.Zero);
		// Keys are let go in reverse order, so both modifiers are still held when the letter comes
		// up.
		for (int i = keys.Length - 1; i >= 0; i--)
			XTestFakeKeyEvent(display, keys[i], 0, IntPtr.Zero);
		// Closing the display flushes the queued fake events to the server.
		XCloseDisplay(display);
	}

	[Fact]
	public void FirstStartShowsTheTabsTrayAndNoticeOnceAndMakesTheKeys()
	{
		Start();

		Assert.True(Window.Visible);
		Assert.Equal(new[] { "Status", "Mozilla / Netscape", "Firefox", "Opera", "Windows", "Additives", "Options", "About" },
			Get<TabControl>("tabControl1").TabPages.Cast<TabPage>().Select(page => page.Text.Trim()).ToArray());
		Assert.True(Get<NotifyIcon>("m_notifyicon").Visible);
		Assert.Equal(6, Get<ContextMenu>("m_menu").MenuItems.Count);
		// Start's watcher counts each FirefoxNotice it finds and closes it, so a count of 1 means
		// the notice appeared once.
		Assert.Equal(1, NoticesShown);
		foreach (string key in new[] { "Mozilla", "Firefox", "Mozilla Profiles", "Firefox Profiles" })
			Assert.NotNull(Registry.CurrentUser.OpenSubKey(Program + "\\" + key));
		Assert.Equal(0, GetValue(Program + "\\Options", "First Run"));

		Restart();
		// The count is kept across Restart, so the second start added no notice.
		Assert.Equal(1, NoticesShown);
	}

	[Fact]
	public void WithoutTheShellFoldersTheProgramQuits()
	{
		// With HOME on an empty folder, the separate process finds none of the settings that the
		// folder tree supplies.
		string home = WindowsPath("EmptyHome");
		Directory.CreateDirectory(home);

		// WaitForExit returns true only if the process quit within 30 seconds.
		Assert.True(StartProgram("", home).WaitForExit(30000));
	}

	[Fact]
	public void OptionsSetOnThePagesAreThereAfterARestart()
	{
		Start();
		Check("clean_temp_checkbox");
		Check("ms_excel_checkbox");
		Check("windows_shutdown_checkbox");
		Check("hide_to_tray_checkbox");
		Check("create_logs_checkbox");
		Check("secure_wiping_checkbox");
		Check("dod_radiobutton");
		Check("blue_scheme_radiobutton");
		Check("clean_opera_cookies_checkbox");
		Get<NumericUpDown>("firefox_delay_numericupdown").Value = 12;
		// The combo box holds chars, so 'K' selects an item, and its Text reads back "K".
		Get<ComboBox>("stealth_letter_combobox").SelectedItem = 'K';

		Restart();

		foreach (string box in new[] { "clean_temp_checkbox", "ms_excel_checkbox", "windows_shutdown_checkbox", "hide_to_tray_checkbox", "create_logs_checkbox", "secure_wiping_checkbox", "dod_radiobutton", "blue_scheme_radiobutton" })
			Assert.True(IsChecked(box), box);
		Assert.False(IsChecked("clean_recent_checkbox"));
		Assert.True((bool)Get<object>("HideToTray") && (bool)Get<object>("CreateLogFiles") && (bool)Get<object>("SecureWiping"));
		Assert.Equal("DoD", Get<string>("SecureWipingScheme"));
		Assert.Equal(12, Get<NumericUpDown>("firefox_delay_numericupdown").Value);
		Assert.Equal("K", Get<ComboBox>("stealth_letter_combobox").Text);
		// With DoD chosen, Secure Wiping is stored as 3.
		Assert.Equal(3, GetValue(Program + "\\Options", "Secure Wiping"));
		// The blue scheme is seen on the page colour, not only in the radio button.
		Assert.Equal(Color.LightSkyBlue, Get<TabPage>("OptionsPage").BackColor);
		Assert.Equal(1, GetValue(Program + "\\Options", "Clean Opera Cookies"));

		// Unchecking disables the scheme choices and writes 0 at once, with no restart.
		Check("secure_wiping_checkbox", false);
		Assert.False(Get<RadioButton>("dod_radiobutton").Enabled);
		Assert.Equal(0, GetValue(Program + "\\Options", "Secure Wiping"));
	}

	[Fact]
	public void RunAtWindowsStartupPutsTheShortcutWithTheChosenArgument()
	{
		Start();
		string shortcut = WindowsPath("Startup/CleanMOCache.lnk");
		Check("run_at_windows_start_checkbox");
		Assert.True(Get<RadioButton>("clean_at_startup_then_exit_radiobutton").Enabled);
		Check("clean_at_startup_then_exit_radiobutton");
		// The shortcut is read as Key=Value text lines, so one whole line is matched.
		Assert.Contains("Arguments=CLEANTHENEXIT", File.ReadAllLines(shortcut));
		Assert.Contains("TargetPath=" + Application.ExecutablePath, File.ReadAllLines(shortcut));

		Check("clean_at_startup_radiobutton");
		// Changing the radio button rewrites the existing shortcut's argument.
		Assert.Contains("Arguments=clean", File.ReadAllLines(shortcut));
		Assert.True((bool)Get<object>("CleanAtStartup"));

		Check("run_at_windows_start_checkbox", false);
		Assert.False(File.Exists(shortcut));
		Assert.False(Get<RadioButton>("clean_at_startup_radiobutton").Enabled);
	}

	[Fact]
	public void StealthModeHidesTheTrayIconAndTheHotKeyBringsTheWindowBack()
	{
		Start();
		// The letter is chosen before stealth mode is turned on, so the hot key is registered with
		// Q.
		Get<ComboBox>("stealth_letter_combobox").SelectedItem = 'Q';
		Check("stealth_mode_checkbox");
		Assert.False(Get<NotifyIcon>("m_notifyicon").Visible);
		Assert.True((bool)Get<object>("hotKeySet"));

		Click("hide_button");
		Assert.False(Window.Visible);
		PressControlAltAnd('Q');
		PumpUntil(() => Window.Visible, 5);
		Assert.True(Window.Visible);

		// Changing the letter while stealth is on registers W in place of Q. The 2-second wait
		// below gives Q a chance to wrongly bring the window back.
		Get<ComboBox>("stealth_letter_combobox").SelectedItem = 'W';
		Click("hide_button");
		PressControlAltAnd('Q');
		PumpUntil(() => Window.Visible, 2);
		Assert.False(Window.Visible);
		PressControlAltAnd('W');
		PumpUntil(() => Window.Visible, 5);
		Assert.True(Window.Visible);

		Check("stealth_mode_checkbox", false);
		Assert.True(Get<NotifyIcon>("m_notifyicon").Visible);
		Assert.False((bool)Get<object>("hotKeySet"));
	}

	[Fact]
	public void MinimizeToTrayAtStartupHidesTheWindowOnTheFirstActivationOnly()
	{
		SetValue(Program + "\\Options", "Minimize to Tray at Startup", 1);
		Start();
		// The private handler is invoked directly with the window as sender, as an activation
		// would.
		Call("MinimizeOnStartup", Window, System.EventArgs.Empty);
		Assert.False(Window.Visible);
		Assert.True((bool)Get<object>("Minimized"));

		Window.Show();
		// A second activation leaves the window shown, so only the first one hides it.
		Call("MinimizeOnStartup", Window, System.EventArgs.Empty);
		Assert.True(Window.Visible);
	}

	[Fact]
	public void ExitSavesTheWipeCountAndQuitsEvenWhenClosingHidesToTheTray()
	{
		SetValue(Program + "\\Options", "Hide to Tray", 1);
		Start();
		// Hide to Tray makes Close keep the form alive.
		Window.Close();
		Assert.False(Window.IsDisposed);
		Get<NumericUpDown>("number_of_wipes_numericupdown").Value = 7;

		// The exit button disposes the form and writes the wipe count even though Close only hides
		// it.
		Click("exit_button");

		Assert.True(Window.IsDisposed);
		Assert.Equal(7, GetValue(Program + "\\Options", "Number of Wiping Runs"));
	}
}
