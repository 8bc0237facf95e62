using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CleanMOCache;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the program in the test host as Main does (Form1 created and shown, so Form1_Load
/// runs), on a folder tree that stubs/windows.sh made, and drives it through its own controls.
/// </summary>
public abstract class ProgramTest : IDisposable
{
	protected const string Program = "Software\\PrisaFen\\CleanMOCache 1.0";
	protected static readonly string Repository = FindRepository();
	protected static readonly string Windows = MakeWindowsFolders();
	protected Form1 Window;
	protected int NoticesShown;
	static List<Timer> Watching = new List<Timer>();

	static string FindRepository()
	{
		string folder = AppDomain.CurrentDomain.BaseDirectory;
		while (!File.Exists(Path.Combine(folder, "stubs", "windows.sh")))
			folder = Path.GetDirectoryName(folder);
		return folder;
	}

	/// <summary>Runs the stand-in for Windows' settings once and takes on the variables it prints.</summary>
	static string MakeWindowsFolders()
	{
		string root = Path.Combine(Path.GetTempPath(), "cleanmocache-" + Guid.NewGuid().ToString("N"));
		foreach (string line in Run(Path.Combine(Repository, "stubs", "windows.sh"), root).Split('\n'))
			if (line.Contains("="))
				Environment.SetEnvironmentVariable(line.Substring(0, line.IndexOf('=')), line.Substring(line.IndexOf('=') + 1));
		Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(root, "share"));
		Directory.CreateDirectory(Path.Combine(Environment.GetEnvironmentVariable("HOME"), "Desktop"));
		File.WriteAllText(Path.Combine(root, "xdg-open"), "#!/bin/sh\necho \"$1\" >> " + Path.Combine(root, "opened.txt") + "\n");
		Run("chmod", "+x " + Path.Combine(root, "xdg-open"));
		Environment.SetEnvironmentVariable("PATH", root + ":" + Environment.GetEnvironmentVariable("PATH"));
		return root;
	}

	protected static string Run(string command, string arguments)
	{
		var process = Process.Start(new ProcessStartInfo(command, arguments) { UseShellExecute = false, RedirectStandardOutput = true });
		string output = process.StandardOutput.ReadToEnd();
		process.WaitForExit();
		return output;
	}

	/// <summary>
	/// Starts the program itself, as the Startup folder's shortcut does, through a copy of the
	/// runtime named CleanMOCache as the build makes one, so a second start sees the first.
	/// </summary>
	protected static Process StartProgram(string argument, string home = null)
	{
		string launcher = Path.Combine(InstallFolder, "CleanMOCache");
		if (!File.Exists(launcher))
			File.Copy(Process.GetCurrentProcess().MainModule.FileName, launcher);
		var start = new ProcessStartInfo(launcher, "\"" + Path.Combine(InstallFolder, "CleanMOCache.exe") + "\" " + argument) { UseShellExecute = false };
		if (home != null)
			start.EnvironmentVariables["HOME"] = home;
		return Process.Start(start);
	}

	protected ProgramTest()
	{
		Registry.CurrentUser.DeleteSubKeyTree("Software\\PrisaFen", false);
		foreach (string key in new[] { "Test", "Microsoft\\Office", "Microsoft\\MediaPlayer", "Microsoft\\Search Assistant", "Microsoft\\Windows\\CurrentVersion\\Applets", "Microsoft\\Windows\\CurrentVersion\\Explorer\\RunMRU", "Microsoft\\Windows\\CurrentVersion\\Explorer\\ComDlg32", "Microsoft\\Windows\\CurrentVersion\\Explorer\\RecentDocs" })
			Registry.CurrentUser.DeleteSubKeyTree("Software\\" + key, false);
		File.Delete(WindowsPath("opened.txt"));
		foreach (string folder in Directory.GetDirectories(Windows))
			Directory.Delete(folder, true);
		foreach (string folder in new[] { "AppData", "Recent", "Startup", "Temp", "Windows/Temp", "C/Temp", "share/Trash/files" })
			Directory.CreateDirectory(Path.Combine(Windows, folder));
		foreach (string folder in new[] { "Additives", "Logs" })
			if (Directory.Exists(Path.Combine(InstallFolder, folder)))
				Directory.Delete(Path.Combine(InstallFolder, folder), true);
	}

	public void Dispose()
	{
		foreach (Timer timer in Watching)
			timer.Stop();
		Watching.Clear();
		if (Window != null)
			Window.Dispose();
		// A test that ran Application.Exit leaves a quit pending in the test host; it is taken
		// here, not by the next test's first dialog.
		Application.DoEvents();
	}

	protected static string InstallFolder
	{
		get { return Path.GetDirectoryName(typeof(Form1).Assembly.Location); }
	}

	protected static string WindowsPath(string relative)
	{
		return Path.Combine(Windows, relative);
	}

	/// <summary>What the user's program (xdg-open here) was asked to open.</summary>
	protected static string[] Opened()
	{
		PumpUntil(() => File.Exists(WindowsPath("opened.txt")), 5);
		return File.Exists(WindowsPath("opened.txt")) ? File.ReadAllLines(WindowsPath("opened.txt")) : new string[0];
	}

	protected static string MakeFile(string relative, string text = "secret data")
	{
		string path = WindowsPath(relative);
		Directory.CreateDirectory(Path.GetDirectoryName(path));
		File.WriteAllText(path, text);
		return path;
	}

	protected void Start()
	{
		WhenShown("FirefoxNotice", notice => { NoticesShown++; notice.Close(); });
		Window = new Form1();
		Window.Show();
		Application.DoEvents();
	}

	protected void Restart()
	{
		Window.Dispose();
		Start();
	}

	protected static object Field(object owner, string name)
	{
		for (Type type = owner.GetType(); type != null; type = type.BaseType)
		{
			FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
			if (field != null)
				return field.GetValue(owner);
		}
		throw new MissingFieldException(owner.GetType().Name, name);
	}

	protected T Get<T>(string name)
	{
		return (T)Field(Window, name);
	}

	protected object Call(string method, params object[] arguments)
	{
		return typeof(Form1).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Window, arguments);
	}

	/// <summary>A user's click: a check box toggles, then its Click event runs.</summary>
	protected static void Click(Control control)
	{
		typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
	}

	protected void Click(string name)
	{
		Click(Get<Control>(name));
	}

	protected void Check(string name, bool value = true)
	{
		Get<ButtonBase>(name).GetType().GetProperty("Checked").SetValue(Get<ButtonBase>(name), value, null);
	}

	protected bool IsChecked(string name)
	{
		return (bool)Get<ButtonBase>(name).GetType().GetProperty("Checked").GetValue(Get<ButtonBase>(name), null);
	}

	protected void SelectPage(string page)
	{
		Get<TabControl>("tabControl1").SelectedTab = Get<TabPage>(page);
	}

	/// <summary>The Status list as "status|task" rows.</summary>
	protected string[] Rows()
	{
		return Get<ListView>("listView1").Items.Cast<ListViewItem>().Select(item => item.Text + "|" + item.SubItems[1].Text).ToArray();
	}

	protected static void SetValue(string key, string name, object value)
	{
		using (RegistryKey options = Registry.CurrentUser.CreateSubKey(key))
			options.SetValue(name, value);
	}

	protected static object GetValue(string key, string name)
	{
		using (RegistryKey options = Registry.CurrentUser.OpenSubKey(key))
			return options == null ? null : options.GetValue(name);
	}

	/// <summary>
	/// Runs the action on the first form of that type (by class name) once it shows; a timer
	/// looks for it, so this also reaches dialogs shown modally.
	/// </summary>
	protected static void WhenShown(string typeName, Action<Form> action)
	{
		var timer = new Timer { Interval = 100 };
		Watching.Add(timer);
		timer.Tick += (sender, e) =>
		{
			Form shown = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.GetType().Name == typeName && form.Visible);
			if (shown == null)
				return;
			timer.Stop();
			action(shown);
		};
		timer.Start();
	}

	protected static void PumpUntil(Func<bool> done, int seconds)
	{
		DateTime end = DateTime.Now.AddSeconds(seconds);
		while (!done() && DateTime.Now < end)
		{
			Application.DoEvents();
			System.Threading.Thread.Sleep(50);
		}
	}

	/// <summary>A profile of the browser added through Set Profile Directory &gt; Add, as a user does.</summary>
	protected string AddProfile(string browser, string name)
	{
		string folder = WindowsPath("AppData/Mozilla/" + browser + "/Profiles/" + name);
		Directory.CreateDirectory(folder);
		AddThroughSetProfileDirectory(browser, add =>
		{
			((TextBox)Field(add, "profile_name_textbox")).Text = name;
			((TextBox)Field(add, "profile_path_textbox")).Text = folder;
		});
		ListBox profiles = Get<ListBox>(browser.ToLower() + "_profiles_listbox");
		profiles.SelectedItem = name;
		return folder;
	}

	/// <summary>Set Profile Directory &gt; Add, the dialog filled in by fill, then Save (then saved, if given), Close and OK.</summary>
	protected void AddThroughSetProfileDirectory(string browser, Action<Form> fill, Action<Form> saved = null)
	{
		WhenShown("ManageProfiles", manage =>
		{
			WhenShown("AddProfile", add =>
			{
				fill(add);
				Click((Control)Field(add, "accept_button"));
				if (saved != null)
					saved(add);
				add.Close();
			});
			Click((Control)Field(manage, "add_button"));
			Click((Control)Field(manage, "ok_button"));
		});
		Click(browser.ToLower() + "_set_profile_button");
	}
}
