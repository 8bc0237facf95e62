/*
 * Tests of cleaning from the Windows page. Each test lays out files in the temporary tree and
 * values under the current user's registry hive, sets options through the registry or the
 * controls, starts the form and clicks clean. It then checks the files, keys, clipboard and the
 * Status list through Rows. Restarts check that the checked items persist.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

public class WindowsCleaningTests : ProgramTest
{
	const string Explorer = "Software\\Microsoft\\Windows\\CurrentVersion\\Explorer";

	/// <summary>
	/// Each test gives every one of these keys a File1 value, and after cleaning each key must be
	/// gone as a whole.
	/// </summary>
	static readonly string[] Lists =
	{
		Explorer + "\\ComDlg32\\OpenSaveMRU", Explorer + "\\ComDlg32\\LastVisitedMRU", Explorer + "\\RecentDocs",
		"Software\\Microsoft\\MediaPlayer\\Player\\RecentFileList", "Software\\Microsoft\\MediaPlayer\\Player\\RecentURLList",
		"Software\\Microsoft\\Windows\\CurrentVersion\\Applets\\Wordpad\\Recent File List",
		"Software\\Microsoft\\Office\\11.0\\Word\\File MRU", "Software\\Microsoft\\Office\\11.0\\Excel\\Recent Files",
		"Software\\Microsoft\\Office\\12.0\\Access\\File MRU", "Software\\Microsoft\\Office\\11.0\\PowerPoint\\Recent File List",
		"Software\\Microsoft\\Office\\11.0\\MS Project\\Recent File List",
	};

	[Fact]
	public void CleanAllCheckedWindowsItemsEmptiesTheFoldersAndLists()
	{
		string[] files =
		{
			MakeFile("Temp/a.tmp"), MakeFile("Temp/sub/deeper/b.tmp"), MakeFile("Windows/Temp/c.tmp"), MakeFile("C/Temp/d.tmp"),
			MakeFile("Recent/letter.lnk"), MakeFile("share/Trash/files/old.txt"), MakeFile("share/Trash/info/old.txt.trashinfo"),
			MakeFile("Outlook/attachment.doc"),
		};
		SetValue(Explorer + "\\RunMRU", "a", "notepad\\1");
		SetValue(Explorer + "\\RunMRU", "MRUList", "a");
		SetValue("Software\\Microsoft\\Search Assistant\\ACMru\\5603", "000", "secret search");
		foreach (string list in Lists)
			SetValue(list, "File1", "C:\\private.doc");
		// The attachment is reached only through this registry value, which points into the test
		// tree.
		SetValue("Software\\Microsoft\\Office\\11.0\\Outlook\\Security", "OutlookSecureTempFolder", WindowsPath("Outlook"));
		Clipboard.SetText("copied secret");
		Start();

		// The select button checks every item on the page, so the one clean reaches all of them.
		Click("select_windows_button");
		Click("windows_clean_button");

		foreach (string file in files)
			Assert.False(File.Exists(file), file);
		// Subfolders inside Temp are removed, but Temp itself stays.
		Assert.False(Directory.Exists(WindowsPath("Temp/sub")));
		Assert.True(Directory.Exists(WindowsPath("Temp")));
		// RunMRU and ACMru are emptied but kept, unlike the Lists keys, which are deleted.
		Assert.Empty(Registry.CurrentUser.OpenSubKey(Explorer + "\\RunMRU").GetValueNames());
		Assert.Empty(Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Search Assistant\\ACMru").GetSubKeyNames());
		foreach (string list in Lists)
			Assert.Null(Registry.CurrentUser.OpenSubKey(list));
		Assert.False(Clipboard.ContainsText());
		string[] rows = Rows();
		// The count is recursive: a.tmp and sub/deeper/b.tmp give 2 files.
		Assert.Contains("Cleaned|User Temp Directory: 2 files in " + WindowsPath("Temp"), rows);
		Assert.Contains("Cleaned|Recycle Bins", rows);
		Assert.Contains("Cleaned|Clipboard", rows);
		Assert.Contains("Cleaned|Microsoft Access 12.0 File MRU", rows);
		// ListViewCount must equal the rows shown.
		Assert.Equal(rows.Length, Get<int>("ListViewCount"));
		Assert.DoesNotContain(rows, row => !row.StartsWith("Cleaned|"));

		Restart();
		Assert.True(IsChecked("ms_outlook_checkbox") && IsChecked("clean_recent_checkbox"));
		// Deselecting unchecks every item and saves that, so the second restart finds them
		// unchecked.
		Click("deselect_windows_button");
		Restart();
		Assert.False(IsChecked("ms_outlook_checkbox") || IsChecked("clean_recent_checkbox"));
	}

	[Fact]
	public void AbsentFoldersAndKeysAreReportedInTheirRows()
	{
		// Recent is missing as a folder, and the checked items have no keys, so each row reports
		// Not Found in this exact order.
		Directory.Delete(WindowsPath("Recent"));
		Start();
		Check("clean_recent_checkbox");
		Check("clean_run_checkbox");
		Check("ms_word_checkbox");
		Check("ms_outlook_checkbox");

		Click("windows_clean_button");

		Assert.Equal(new[]
		{
			"Not Found|My Recent Documents: " + WindowsPath("Recent"),
			"Not Found|Start Run History",
			"Not Found|Microsoft Word",
			"Not Found|Microsoft Outlook",
		}, Rows());
	}

	[Fact]
	public void SecureWipingOverwritesAFileBeforeItGoesAndKeepsItWithDoNotDeleteFiles()
	{
		// 100000 identical bytes let the overwrite be measured: fewer than 1000 'A' bytes may
		// remain.
		string text = new string('A', 100000);
		string file = MakeFile("Temp/wiped.tmp", text);
		SetValue(Program + "\\Options", "Secure Wiping", 3);
		SetValue(Program + "\\Options", "Do Not Delete Files", 1);
		SetValue(Program + "\\Options", "Clean User Temp Directory", 1);
		Start();

		Click("windows_clean_button");

		byte[] wiped = File.ReadAllBytes(file);
		Assert.Equal(text.Length, wiped.Length);
		Assert.True(wiped.Count(b => b == (byte)'A') < 1000);
		// The progress bar ends at the pass count: 3 for DoD here and 35 for Gutmann below.
		Assert.Equal(3, Get<ProgressBar>("wiping_progressbar").Value);
		Assert.Equal("wiped.tmp", Get<TextBox>("filenames_textbox").Text);

		Check("gutmann_radiobutton");
		// Without Do Not Delete Files, the same clean now removes the file after wiping it.
		Check("do_not_delete_files_checkbox", false);
		Click("windows_clean_button");
		Assert.False(File.Exists(file));
		Assert.Equal(35, Get<ProgressBar>("wiping_progressbar").Value);
	}
}
