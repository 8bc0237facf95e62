/*
 * Drives the Additives page from its New button through the file, folder and registry entries and
 * the name prompt. The tests then check the saved XML, the checked list and how it persists over a
 * restart, editing and deleting, and a clean of every entry kind with its result rows.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

public class AdditivesTests : ProgramTest
{
	string hint = "";
	/// <summary>
	/// Both fields are set inside dialog handlers and read after NewAdditive returns; -1 shows the
	/// registry step never ran.
	/// </summary>
	int keysFromAnEmptyClipboard = -1;

	/// <summary>
	/// New &gt; Add Files, Add Directories (the second with its subdirectories), Add Registry with
	/// nothing copied, then with each key name copied as regedit's Copy Key Name does, then Save:
	/// first with a space in the name, then with the name.
	/// </summary>
	void NewAdditive(string name, string[] files, string[] folders, string[] keys)
	{
		// Each handler is registered before the click that opens its dialog, since a modal dialog
		// blocks that click until it closes.
		WhenShown("Additives", dialog =>
		{
			foreach (string file in files)
			{
				WhenShown("DialogForm", open =>
				{
					open.Controls.OfType<ComboBox>().First(box => box.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
					((Button)open.AcceptButton).PerformClick();
				});
				Click((Control)Field(dialog, "files_button"));
			}
			for (int i = 0; i < folders.Length; i++)
			{
				// Only the folder at i == 1 is taken with its subfolders, so with two folders the
				// first is shallow and the second deep.
				bool recursive = i == 1;
				WhenShown("SelectDirectory", select =>
				{
					((TextBox)Field(select, "directory_textbox")).Text = folders[i];
					((CheckBox)Field(select, "recursive_checkbox")).Checked = recursive;
					Click((Control)Field(select, "ok_button"));
				});
				Click((Control)Field(dialog, "directories_button"));
			}
			// Clearing first makes the first registry click see an empty clipboard, and the list
			// count taken right after must stay 0.
			Clipboard.Clear();
			Click((Control)Field(dialog, "registry_button"));
			keysFromAnEmptyClipboard = ((ListBox)Field(dialog, "registry_listbox")).Items.Count;
			foreach (string key in keys)
			{
				Clipboard.SetText(key);
				Click((Control)Field(dialog, "registry_button"));
			}
			// The first save uses a name with a space, so the name dialog returns Retry and a
			// message box is expected. Its handler records the hint, re-arms the name dialog with
			// the real name and saves again.
			WhenShown("GetAdditiveName", ask =>
			{
				((TextBox)Field(ask, "name_textbox")).Text = "my additive";
				Click((Control)Field(ask, "ok_button"));
			});
			WhenShown("MessageBoxForm", box =>
			{
				hint = (string)Field(box, "msgbox_text");
				box.Close();
				WhenShown("GetAdditiveName", ask =>
				{
					((TextBox)Field(ask, "name_textbox")).Text = name;
					Click((Control)Field(ask, "ok_button"));
				});
				Click((Control)Field(dialog, "save_button"));
			});
			Click((Control)Field(dialog, "save_button"));
		});
		Click("new_button");
	}

	[Fact]
	public void ANewAdditiveIsSavedListedCheckedAndKeptAfterARestart()
	{
		string file = MakeFile("Office/~WRL0001.tmp");
		Start();
		SelectPage("AdditivesPage");

		NewAdditive("OfficeLeftovers", new[] { file }, new[] { WindowsPath("Office") }, new[] { "HKEY_CURRENT_USER\\Software\\Test\\Office" });

		Assert.Equal("Please do not use spaces in Additive Name", hint);
		Assert.Equal(0, keysFromAnEmptyClipboard);
		string xml = File.ReadAllText(Path.Combine(InstallFolder, "Additives", "OfficeLeftovers.xml"));
		Assert.Contains("<file0>" + file + "</file0>", xml);
		// The single folder was added as the first one, so it is saved non-recursive.
		Assert.Contains("<recursive>false</recursive>", xml);
		Assert.Equal(new[] { "OfficeLeftovers" }, Get<CheckedListBox>("additives_checkedlistbox").CheckedItems.Cast<string>().ToArray());

		// Unchecking before Restart shows that the checked state itself is stored, not just the
		// list.
		Get<CheckedListBox>("additives_checkedlistbox").SetItemChecked(0, false);
		Restart();
		Assert.Equal(new[] { "OfficeLeftovers" }, Get<CheckedListBox>("additives_checkedlistbox").Items.Cast<string>().ToArray());
		Assert.Empty(Get<CheckedListBox>("additives_checkedlistbox").CheckedItems);

		Get<CheckedListBox>("additives_checkedlistbox").SelectedIndex = 0;
		Click("edit_button");
		// Edit is expected to open the XML file, and Delete to remove the file, the list item and
		// its registry value.
		Assert.Equal(new[] { Path.Combine(InstallFolder, "Additives", "OfficeLeftovers.xml") }, Opened());
		Click("delete_button");
		Assert.False(File.Exists(Path.Combine(InstallFolder, "Additives", "OfficeLeftovers.xml")));
		Assert.Empty(Get<CheckedListBox>("additives_checkedlistbox").Items);
		Assert.Null(GetValue(Program + "\\Additives", "OfficeLeftovers"));
	}

	[Fact]
	public void CleanCheckedAdditivesDeletesItsFilesFoldersAndKeys()
	{
		string file = MakeFile("Leftovers/list.txt");
		MakeFile("Shallow/a.tmp");
		string kept = MakeFile("Shallow/sub/kept.tmp");
		MakeFile("Deep/b.tmp");
		MakeFile("Deep/sub/c.tmp");
		SetValue("Software\\Test\\Additive\\Sub", "Secret", "1");
		Start();
		// gone exists when it is added but is deleted before the clean, so its row reads Not
		// Found.
		string gone = MakeFile("Leftovers/gone.txt");
		NewAdditive("Leftovers", new[] { file, gone }, new[] { WindowsPath("Shallow"), WindowsPath("Deep") },
			new[] { "HKEY_CURRENT_USER\\Software\\Test\\Additive", "HKEY_CURRENT_USER\\Software\\Test\\Missing" });
		File.Delete(gone);

		Click("additives_clean_button");

		Assert.False(File.Exists(file));
		Assert.False(File.Exists(WindowsPath("Shallow/a.tmp")));
		Assert.True(File.Exists(kept));
		Assert.False(Directory.Exists(WindowsPath("Deep")));
		Assert.Null(Registry.CurrentUser.OpenSubKey("Software\\Test\\Additive"));
		// Rows follow files, then folders, then keys. Shallow counts 1 file because sub/kept.tmp
		// stays, while Deep counts b.tmp and c.tmp and loses the folder itself.
		Assert.Equal(new[]
		{
			"Cleaned|Leftovers: " + file,
			"Not Found|Leftovers: " + gone,
			"Cleaned|Leftovers: 1 files in " + WindowsPath("Shallow"),
			"Cleaned|Leftovers: 2 files in " + WindowsPath("Deep"),
			"Cleaned|Leftovers: HKEY_CURRENT_USER\\Software\\Test\\Additive",
			"Not Found|Leftovers: HKEY_CURRENT_USER\\Software\\Test\\Missing",
		}, Rows());
		Assert.Equal("Leftovers finished", Get<TextBox>("progress_textbox").Text);
	}
}
