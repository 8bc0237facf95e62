/*
 * Checks the complete-cleanup paths: the Options page button, the tray menu's clean-all, a
 * shutdown message sent to the window, and command-line starts that clean and either exit or stay
 * open. State is seeded before Start as registry values and files shaped as the program saves
 * them. Results are read from files, rows, the log and the registry.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

public class CompleteCleanupTests : ProgramTest
{
	/// <summary>
	/// This key holds a recent-file value, and the shutdown test expects the key to survive.
	/// </summary>
	const string Wordpad = "Software\\Microsoft\\Windows\\CurrentVersion\\Applets\\Wordpad\\Recent File List";

	/// <summary>A Firefox profile whose History is cleaned, made as Set Profile Directory and the option box save it.</summary>
	static string FirefoxProfile()
	{
		string history = MakeFile("AppData/Mozilla/Firefox/Profiles/default/history.dat");
		// The profile path is the folder that holds the history file.
		SetValue(Program + "\\Firefox Profiles", "default", Path.GetDirectoryName(history));
		SetValue(Program + "\\Firefox\\default\\Options", "Clean Firefox History", 1);
		return history;
	}

	/// <summary>An additive as Additives.WriteXML writes it, checked in the list.</summary>
	static string Additive()
	{
		string file = MakeFile("Leftovers/list.txt");
		Directory.CreateDirectory(Path.Combine(InstallFolder, "Additives"));
		// Counts come before entries: filecount 1 with file0, and zero folders and keys.
		File.WriteAllText(Path.Combine(InstallFolder, "Additives", "Leftovers.xml"),
			"<?xml version=\"1.0\"?>\n<Leftovers><files><filecount>1</filecount><file0>" + file + "</file0></files>" +
			"<folders><dircount>0</dircount></folders><registry><regcount>0</regcount></registry></Leftovers>\n");
		// The additive is checked and Run Additives is on, so the complete clean includes it.
		SetValue(Program + "\\Additives", "Leftovers", 1);
		SetValue(Program + "\\Options", "Run Additives", 1);
		return file;
	}

	static void Options(params string[] names)
	{
		foreach (string name in names)
			SetValue(Program + "\\Options", name, 1);
	}

	[Fact]
	public void RunCompleteCleanupCleansEveryPageListsEachTaskAndWritesTheLog()
	{
		string history = FirefoxProfile();
		string additive = Additive();
		string temp = MakeFile("Temp/a.tmp");
		Options("Clean User Temp Directory", "Create Log Files");
		Start();
		string message = "";
		WhenShown("MessageBoxForm", box => { message = (string)Field(box, "msgbox_text"); box.Close(); });
		Click("view_logs_button");
		Assert.StartsWith("There are no log files yet", message);
		SelectPage("OptionsPage");

		Click("clean_all_selected_button");

		Assert.Same(Get<TabPage>("WelcomePage"), Get<TabControl>("tabControl1").SelectedTab);
		Assert.False(File.Exists(history) || File.Exists(additive) || File.Exists(temp));
		string[] rows = Rows();
		Assert.Contains("Cleaned|Firefox default History", rows);
		Assert.Contains("Cleaned|User Temp Directory: 1 files in " + WindowsPath("Temp"), rows);
		Assert.Contains("Cleaned|Leftovers: " + additive, rows);
		Assert.Equal(rows.Count(row => row.StartsWith("Cleaned|")), Get<int>("CleanCount"));

		// Single asserts that exactly one log was written. Its first line ends with the run kind,
		// the result rows follow with the bar turned into a tab, and the count line closes it.
		string log = Directory.GetFiles(Path.Combine(InstallFolder, "Logs")).Single();
		string[] lines = File.ReadAllLines(log);
		Assert.EndsWith(", Manual", lines[0]);
		Assert.Equal(rows.Select(row => row.Replace('|', '\t')), lines.Skip(1).Take(rows.Length));
		Assert.Equal(Get<int>("CleanCount") + " cleaning tasks done", lines.Last());
		Click("view_logs_button");
		Assert.Equal(new[] { log }, Opened());
	}

	[Fact]
	public void TheTrayMenusCleanAllSaysWhenItFinishedWhileHidden()
	{
		string temp = MakeFile("Temp/a.tmp");
		Options("Clean User Temp Directory", "Show Splash Screen");
		Start();
		// Item 1 is clicked before item 3, and the test expects the message that reports a finish
		// while hidden.
		Get<ContextMenu>("m_menu").MenuItems[1].PerformClick();
		string message = "";
		WhenShown("MessageBoxForm", box => { message = (string)Field(box, "msgbox_text"); box.Close(); });

		Get<ContextMenu>("m_menu").MenuItems[3].PerformClick();

		Assert.False(File.Exists(temp));
		Assert.Equal("Cleaning finished: 1 cleaning tasks done", message);
	}

	[Fact]
	public void AWindowsShutdownRunsOnlyThePartsCheckedForShutdown()
	{
		string temp = MakeFile("Temp/a.tmp");
		string history = FirefoxProfile();
		SetValue(Wordpad, "File1", "C:\\letter.doc");
		Options("Clean at Windows Shutdown", "Clean Windows Items at Windows Shutdown", "Clean User Temp Directory", "Clean Word Pad", "Clean Firefox Items at Windows Start", "Hide to Tray");
		Start();

		// Sends message 0x0011 straight to WndProc: the window is expected to be disposed and temp
		// cleaned, while history and the recent-file key stay.
		Call("WndProc", Message.Create(Window.Handle, 0x0011, System.IntPtr.Zero, System.IntPtr.Zero));

		Assert.True(Window.IsDisposed);
		Assert.False(File.Exists(temp));
		Assert.True(File.Exists(history));
		Assert.NotNull(Registry.CurrentUser.OpenSubKey(Wordpad));
	}

	[Fact]
	public void StartedWithCleanThenExitItCleansTheWindowsStartPartsAndQuits()
	{
		string temp = MakeFile("Temp/a.tmp");
		string history = FirefoxProfile();
		string additive = Additive();
		Options("Clean at Windows Start then Exit", "Clean Windows Items at Windows Start", "Clean User Temp Directory", "Hide to Tray");

		// Runs a separate process with this argument; within 60 seconds it must exit having
		// cleaned temp and the additive but not history, whose page is not set for Windows Start.
		Process program = StartProgram("CLEANTHENEXIT");

		Assert.True(program.WaitForExit(60000));
		Assert.False(File.Exists(temp) || File.Exists(additive));
		Assert.True(File.Exists(history));
	}

	[Fact]
	public void StartedWithCleanItCleansTheWindowsStartPartsAndStaysOpenAndASecondStartQuitsUncleaned()
	{
		string temp = MakeFile("Temp/a.tmp");
		string history = FirefoxProfile();
		Options("Clean at Windows Start", "Clean Firefox Items at Windows Start", "Clean User Temp Directory");

		Process program = StartProgram("clean");
		try
		{
			// History goes because its page is set for Windows Start, temp stays because Windows
			// items at start are off, and the process must still run after 2 seconds.
			PumpUntil(() => !File.Exists(history) || program.HasExited, 60);
			Assert.False(File.Exists(history));
			Assert.True(File.Exists(temp));
			Assert.False(program.WaitForExit(2000));

			MakeFile("AppData/Mozilla/Firefox/Profiles/default/history.dat");
			// A second start while the first still runs is expected to exit without cleaning, so
			// the recreated history stays.
			Assert.True(StartProgram("clean").WaitForExit(60000));
			Assert.True(File.Exists(history));
		}
		finally
		{
			// Kill ends the first process even when an assert fails.
			program.Kill();
		}
	}
}
