/*
 * Tests the browser pages from Start onward. They cover cookie and login dialogs that move entries
 * between a delete list and a save list, and per-profile options kept over a restart. They also
 * cover profile folders found through a version choice, and cleaning that rewrites cookie, login
 * and typed-URL files while keeping saved entries. The rest covers the data-directory button with
 * its one-time notice and a clean delayed until a browser process exits. Results are read back
 * through form fields, the registry and the result rows.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

public class BrowserTests : ProgramTest
{
	/// <summary>
	/// Two of the three lines share the domain .keep.example, so saving that domain must keep both
	/// of them, including the /cart line.
	/// </summary>
	const string Cookies =
		"# HTTP Cookie File\n" +
		".keep.example\tTRUE\t/\tFALSE\t1999999999\tid\tkept\n" +
		".drop.example\tTRUE\t/\tFALSE\t1999999999\tid\ttracked\n" +
		".keep.example\tTRUE\t/cart\tFALSE\t1999999999\tcart\t3\n";

	/// <summary>
	/// Blocks end with a "." line; the header and the block before the first site survive in every
	/// expected output below, so a clean rewrites only site blocks.
	/// </summary>
	const string Signons =
		"#2c\nnever.example\n.\n" +
		"http://keep.example\nuser\nALICE\n*pass\nSECRET1\n.\n" +
		"http://drop.example\nuser\nBOB\n*pass\nSECRET2\n.\n";

	/// <summary>Moves one entry of a Manage Cookies or Manage Logins dialog to its save list.</summary>
	void SaveInDialog(string button, string dialog, string list, string saveButton, string entry)
	{
		WhenShown(dialog, form =>
		{
			// IndexOf finds the entry's row, and selecting just that row before the save click
			// moves only that entry.
			ListBox deleteList = (ListBox)Field(form, list);
			deleteList.SetSelected(deleteList.Items.IndexOf(entry), true);
			Click((Control)Field(form, saveButton));
			form.Close();
		});
		Click(button);
	}

	/// <summary>
	/// Manage Logins or Manage Cookies (kind "password" or "cookie") on a list of 501: all selected
	/// and Save &gt;&gt;, then &lt;&lt; All, then All &gt;&gt;. Returns the save list's count after each
	/// move and the entries kept in the registry.
	/// </summary>
	int[] MoveEveryEntry(string browser, string dialog, string kind)
	{
		// Control names are prefix, role and kind joined, so password gives names such as
		// firefox_delete_passwords_listbox and firefox_save_password_button for that browser.
		string prefix = browser.ToLower() + "_";
		var counts = new List<int>();
		WhenShown(browser + dialog, form =>
		{
			ListBox deleteList = (ListBox)Field(form, prefix + "delete_" + kind + "s_listbox");
			ListBox saveList = (ListBox)Field(form, prefix + "save_" + kind + "s_listbox");
			// The finally closes the dialog even if a lookup or click throws, so the modal dialog
			// never stays open over the test.
			try
			{
				for (int i = 0; i < deleteList.Items.Count; i++)
					deleteList.SetSelected(i, true);
				// A count is taken after each move: Save with all 501 selected gives 501, the
				// All-back button empties it to 0, and All refills it to 501.
				foreach (string button in new[] { "save_" + kind + "_button", "delete_all_" + kind + "s_button", "save_all_" + kind + "s_button" })
				{
					Click((Control)Field(form, prefix + button));
					counts.Add(saveList.Items.Count);
				}
			}
			finally
			{
				form.Close();
			}
		});
		Click(prefix + dialog.ToLower() + "_button");
		// The fourth count reads the values under the browser's profile "many" and the dialog name
		// after it closed, so all 501 kept entries must be stored.
		counts.Add(Registry.CurrentUser.OpenSubKey(Program + "\\" + browser + "\\many\\Saved " + dialog).GetValueNames().Length);
		return counts.ToArray();
	}

	[Fact]
	public void ManageLoginsAndCookiesMoveMoreThan500EntriesEachWay()
	{
		Start();
		foreach (string browser in new[] { "Firefox", "Mozilla" })
		{
			string profile = AddProfile(browser, "many");
			// The login file name differs per browser; each file gets 501 site blocks, one more
			// than 500.
			File.WriteAllText(profile + (browser == "Firefox" ? "/signons.txt" : "/83713261.s"),
				"#2c\n.\n" + string.Concat(Enumerable.Range(0, 501).Select(i => "http://site" + i + ".example\nuser\nu\n*pass\np\n.\n")));
			File.WriteAllText(profile + "/Cookies.txt", string.Concat(Enumerable.Range(0, 501).Select(i => ".site" + i + ".example\tTRUE\t/\tFALSE\t1999999999\tid\tx\n")));

			Assert.Equal(new[] { 501, 0, 501, 501 }, MoveEveryEntry(browser, "Logins", "password"));
			Assert.Equal(new[] { 501, 0, 501, 501 }, MoveEveryEntry(browser, "Cookies", "cookie"));
		}
	}

	[Fact]
	public void AFirefoxProfileAddedThroughSetProfileDirectoryKeepsItsOwnOptions()
	{
		Start();
		SelectPage("FirefoxPage");
		string work = AddProfile("Firefox", "work");
		AddProfile("Firefox", "home");

		// Sorted because the list's own order is not relied on.
		Assert.Equal(new[] { "home", "work" }, Get<ListBox>("firefox_profiles_listbox").Items.Cast<string>().OrderBy(p => p).ToArray());
		// These clicks land on the profile selected at that moment, which the checks after the
		// restart show to be home.
		Click("clean_firefox_cache_checkbox");
		Click("firefox_windows_start_checkbox");
		Get<ListBox>("firefox_profiles_listbox").SelectedItem = "work";
		Assert.False(IsChecked("clean_firefox_cache_checkbox"));
		Click("clean_firefox_history_checkbox");

		Restart();
		SelectPage("FirefoxPage");
		Get<ListBox>("firefox_profiles_listbox").SelectedItem = "home";
		Assert.True(IsChecked("clean_firefox_cache_checkbox") && !IsChecked("clean_firefox_history_checkbox"));
		Get<ListBox>("firefox_profiles_listbox").SelectedItem = "work";
		Assert.True(!IsChecked("clean_firefox_cache_checkbox") && IsChecked("clean_firefox_history_checkbox"));
		Assert.Equal(work, Get<string>("FirefoxProfilePath"));
		// The box was clicked under home and still reads checked under work, so it does not follow
		// the profile.
		Assert.True(IsChecked("firefox_windows_start_checkbox"));
	}

	[Fact]
	public void TheMozillaVersionChoiceAddsEachProfileUnderItsParentFolder()
	{
		Start();
		string message = null;
		bool savedShown = true;
		WhenShown("MessageBoxForm", box => { message = (string)Field(box, "msgbox_text"); box.Close(); });
		// The first attempt runs before any profile folder exists: no saved status, a message
		// naming Profiles, and an empty list.
		AddThroughSetProfileDirectory("Mozilla", add => ((RadioButton)Field(add, "mozilla_17_radiobutton")).Checked = true,
			add => savedShown = ((Label)Field(add, "status_label")).Visible);
		Assert.False(savedShown);
		Assert.Contains("Profiles", message);
		Assert.Empty(Get<ListBox>("mozilla_profiles_listbox").Items);
		// The profile is listed as default, the folder under Profiles, while its stored path is
		// the deeper mz1.slt folder holding prefs.js.
		string profile = Path.GetDirectoryName(MakeFile("AppData/Mozilla/Profiles/default/mz1.slt/prefs.js"));

		AddThroughSetProfileDirectory("Mozilla", add => ((RadioButton)Field(add, "mozilla_17_radiobutton")).Checked = true);

		Assert.Equal(new[] { "default" }, Get<ListBox>("mozilla_profiles_listbox").Items.Cast<string>().ToArray());
		Assert.Equal(profile, GetValue(Program + "\\Mozilla Profiles", "default"));
	}

	[Fact]
	public void CleanCheckedItemsKeepsOnlyTheSavedCookiesAndLogins()
	{
		Start();
		string profile = AddProfile("Firefox", "default");
		File.WriteAllText(profile + "/Cookies.txt", Cookies);
		File.WriteAllText(profile + "/signons.txt", Signons);
		foreach (string file in new[] { "Cache/_CACHE_MAP_", "Cache/_CACHE_001_", "history.dat", "formhistory.dat" })
			MakeFile("AppData/Mozilla/Firefox/Profiles/default/" + file);
		SaveInDialog("firefox_cookies_button", "FirefoxCookies", "firefox_delete_cookies_listbox", "firefox_save_cookie_button", ".keep.example");
		SaveInDialog("firefox_logins_button", "FirefoxLogins", "firefox_delete_passwords_listbox", "firefox_save_password_button", "http://keep.example");
		foreach (string box in new[] { "cache", "history", "cookies", "autocomplete", "password" })
			Click("clean_firefox_" + box + "_checkbox");

		Click("clean_firefox_checked_items_button");

		// Only the header and both .keep.example lines remain, and the login file keeps its
		// leading block plus the saved site.
		Assert.Equal(new[] { "# HTTP Cookie File", ".keep.example\tTRUE\t/\tFALSE\t1999999999\tid\tkept", ".keep.example\tTRUE\t/cart\tFALSE\t1999999999\tcart\t3" },
			File.ReadAllLines(profile + "/Cookies.txt"));
		Assert.Equal("#2c\nnever.example\n.\nhttp://keep.example\nuser\nALICE\n*pass\nSECRET1\n.\n", File.ReadAllText(profile + "/signons.txt"));
		Assert.Empty(Directory.GetFiles(profile + "/Cache"));
		Assert.False(File.Exists(profile + "/history.dat") || File.Exists(profile + "/formhistory.dat"));
		// Five rows, one for each checked box.
		Assert.Equal(5, Rows().Count(row => row.StartsWith("Cleaned|Firefox default")));
	}

	[Fact]
	public void MozillaLoginsAndTypedUrlsAreCleanedInTheirOwnFiles()
	{
		Start();
		string profile = AddProfile("Mozilla", "default");
		File.WriteAllText(profile + "/83713261.s", Signons);
		File.WriteAllText(profile + "/localstore.rdf",
			"<?xml version=\"1.0\"?>\n<RDF:RDF xmlns:RDF=\"http://www.w3.org/1999/02/22-rdf-syntax-ns#\">\n" +
			"<RDF:Seq RDF:about=\"nc:urlbar-history\"><RDF:li>http://typed.example/</RDF:li></RDF:Seq>\n" +
			"<RDF:Description RDF:about=\"chrome://navigator/content/navigator.xul#main-window\" width=\"800\"/>\n</RDF:RDF>\n");
		Click("clean_mozilla_password_checkbox");
		Click("clean_mozilla_typed_urls_checkbox");

		Click("clean_mozilla_checked_items_button");

		// With nothing saved, only the header and the leading block remain.
		Assert.Equal("#2c\nnever.example\n.\n", File.ReadAllText(profile + "/83713261.s"));
		string store = File.ReadAllText(profile + "/localstore.rdf");
		// The typed URL goes while the unrelated window entry in the same file stays.
		Assert.DoesNotContain("typed.example", store);
		Assert.Contains("navigator.xul#main-window", store);
	}

	[Fact]
	public void TheOperaItemsGoFromTheDataDirectoryAndTheNoticeShowsOnce()
	{
		Start();
		int notices = 0;
		WhenShown("OperaNotice", notice => { notices++; notice.Close(); });
		SelectPage("OperaPage");
		SelectPage("WindowsPage");
		SelectPage("OperaPage");
		// A never-true condition makes PumpUntil just pump messages for the given time, so a late
		// second notice would be counted.
		PumpUntil(() => false, 1);
		Assert.Equal(1, notices);

		// The data directory is expected to be the profile folder beside the chosen executable;
		// the ini file there points the cache at OperaCache.
		string data = WindowsPath("Opera75") + "\\profile";
		MakeFile("Opera75/opera.exe");
		File.WriteAllText(MakeFile("Opera75/profile/opera6.ini"), "[User Prefs]\nCache Directory4=" + WindowsPath("OperaCache") + "\n");
		string[] items = { "OperaCache/opr00001.htm", "OperaCache/sub/opr00002.htm", "Opera75/profile/global.dat", "Opera75/profile/cookies4.dat",
			"Opera75/profile/typed_history.xml", "Opera75/profile/download.dat", "Opera75/profile/sessions/autosave.win", "Opera75/profile/vlink4.dat" };
		foreach (string item in items)
			MakeFile(item);
		WhenShown("DialogForm", dialog =>
		{
			var fileName = dialog.Controls.OfType<ComboBox>().First(box => box.DropDownStyle == ComboBoxStyle.DropDown);
			fileName.Text = WindowsPath("Opera75/opera.exe");
			((Button)dialog.AcceptButton).PerformClick();
		});
		Click("set_opera_data_directory_button");
		Assert.Equal(data, Get<Label>("opera_data_directory_label").Text);
		Assert.Equal(data, GetValue(Program + "\\Options", "Opera Data Directory"));
		foreach (string box in new[] { "cache", "history", "cookies", "typed_urls", "download_history", "sessions", "sites" })
			Check("clean_opera_" + box + "_checkbox");

		Click("clean_opera_checked_items_button");

		foreach (string item in items)
			Assert.False(File.Exists(WindowsPath(item)), item);
		// Seven rows for seven boxes, though eight files go, two of them cache files, one in a
		// subfolder.
		Assert.Equal(7, Rows().Count(row => row.StartsWith("Cleaned|Opera")));
	}

	[Fact]
	public void AfterAFirefoxProcessEndsItsProfileIsCleanedOnceTheDelayIsOver()
	{
		Start();
		string profile = AddProfile("Firefox", "default");
		Click("clean_firefox_history_checkbox");
		Click("firefox_close_checkbox");
		Get<NumericUpDown>("firefox_delay_numericupdown").Value = 1;
		string history = MakeFile("AppData/Mozilla/Firefox/Profiles/default/history.dat");
		string firefox = WindowsPath("firefox");
		// Copying /bin/sleep under the browser's process name gives a process that exits after the
		// number of seconds in its argument.
		File.Copy("/bin/sleep", firefox);

		Click("hide_button");
		// With no such process running, history must survive two seconds of pumping after the
		// window hides.
		PumpUntil(() => false, 2);
		Assert.True(File.Exists(history));
		Process browser = Process.Start(firefox, "3");
		PumpUntil(() => browser.HasExited, 10);
		// Once the process exits, the 1-second delay should pass and history go within 5 seconds,
		// with timer3 still enabled afterwards.
		PumpUntil(() => !File.Exists(history), 5);

		Assert.False(File.Exists(history));
		Assert.True(Get<Timer>("timer3").Enabled);
	}
}
