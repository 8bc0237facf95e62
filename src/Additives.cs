/*
 * A modal dialog builds a list of files, directories and registry entries, then saves them as an
 * XML file. Files come from an open-file dialog. Directories come from a SelectDirectory window,
 * whose RecursiveDeletion flag sets the item's check mark. Registry entries come from clipboard
 * text read after regedit exits. Save asks for a name through GetAdditiveName, writes the file
 * under AdditivesPathName and closes with DialogResult.OK. The static Version captions every
 * message box and ColorScheme is read in the Load handler, so both matter before the form loads.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace CleanMOCache
{
	/****
	/// <summary>
	/// Additives Class - This class allows the creation of XML files containing 
	/// Microsoft Office Additives to delete from the computer. The output of 
	/// these creations are XML-formated filenames with the extension ".xml" 
	/// which contain file(s), directories and Registry entries to delete.
	/// </summary>
	/// 
	****/
	public class Additives : System.Windows.Forms.Form
	{
		// Class Data
		public static string Version                   = "";
		/// <summary>
		/// Only the exact value "CleanMOCache" selects the Gainsboro and White palette; any other
		/// value gives WhiteSmoke throughout.
		/// </summary>
		public static string ColorScheme               = "";
		/// <summary>
		/// Set only when Save gets an OK from the name window, and exposed through AdditiveName.
		/// </summary>
		private string Additive                        = "";
		/// <summary>
		/// This and the next two fields hold the longest entry length seen so far in each list, in
		/// characters. Removing an entry never lowers them, so the scroll extent only grows.
		/// </summary>
		private int FileLength                         = 0;
		private int DirLength                          = 0;
		private int RegLength                          = 0;
		/// <summary>
		/// WriteXML joins this directory, a backslash, the additive name and ".xml" to form the
		/// output path.
		/// </summary>
		public  string AdditivesPathName               = "";
		
		private System.Windows.Forms.ListBox files_listbox;
		private System.Windows.Forms.Button files_button;
		private System.Windows.Forms.Button directories_button;
		private System.Windows.Forms.ListBox registry_listbox;
		private System.Windows.Forms.Button registry_button;
		private System.Windows.Forms.Button save_button;
		private System.Windows.Forms.Button cancel_button;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.CheckedListBox directories_listbox;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Button remove_file_button;
		private System.Windows.Forms.Button remove_directory_button;
		private System.Windows.Forms.Button remove_registry_button;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
	
		public Additives()
		{
			// Required designer function.
			InitializeComponent();
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}		

		/// <summary>
		/// Wires every Click handler and Load. AcceptButton and CancelButton make Enter trigger
		/// Save and Escape trigger Cancel.
		/// </summary>
		private void InitializeComponent()
		{
			this.files_listbox = new System.Windows.Forms.ListBox();
			this.files_button = new System.Windows.Forms.Button();
			this.directories_button = new System.Windows.Forms.Button();
			this.registry_listbox = new System.Windows.Forms.ListBox();
			this.registry_button = new System.Windows.Forms.Button();
			this.save_button = new System.Windows.Forms.Button();
			this.cancel_button = new System.Windows.Forms.Button();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.directories_listbox = new System.Windows.Forms.CheckedListBox();
			this.remove_file_button = new System.Windows.Forms.Button();
			this.remove_directory_button = new System.Windows.Forms.Button();
			this.remove_registry_button = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// files_listbox
			// 
			this.files_listbox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.files_listbox.HorizontalScrollbar = true;
			this.files_listbox.Location = new System.Drawing.Point(24, 40);
			this.files_listbox.Name = "files_listbox";
			this.files_listbox.Size = new System.Drawing.Size(336, 95);
			this.files_listbox.TabIndex = 1;
			// 
			// files_button
			// 
			this.files_button.BackColor = System.Drawing.SystemColors.Control;
			this.files_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.files_button.Location = new System.Drawing.Point(384, 48);
			this.files_button.Name = "files_button";
			this.files_button.Size = new System.Drawing.Size(96, 23);
			this.files_button.TabIndex = 0;
			this.files_button.Text = "Add Files";
			this.files_button.Click += new System.EventHandler(this.files_button_Click);
			// 
			// directories_button
			// 
			this.directories_button.BackColor = System.Drawing.SystemColors.Control;
			this.directories_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.directories_button.Location = new System.Drawing.Point(384, 192);
			this.directories_button.Name = "directories_button";
			this.directories_button.Size = new System.Drawing.Size(96, 23);
			this.directories_button.TabIndex = 3;
			this.directories_button.Text = "Add Directories";
			this.directories_button.Click += new System.EventHandler(this.directories_button_Click);
			// 
			// registry_listbox
			// 
			this.registry_listbox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.registry_listbox.HorizontalScrollbar = true;
			this.registry_listbox.Location = new System.Drawing.Point(24, 336);
			this.registry_listbox.Name = "registry_listbox";
			this.registry_listbox.Size = new System.Drawing.Size(336, 95);
			this.registry_listbox.TabIndex = 7;
			// 
			// registry_button
			// 
			this.registry_button.BackColor = System.Drawing.SystemColors.Control;
			this.registry_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.registry_button.Location = new System.Drawing.Point(384, 344);
			this.registry_button.Name = "registry_button";
			this.registry_button.Size = new System.Drawing.Size(96, 23);
			this.registry_button.TabIndex = 6;
			this.registry_button.Text = "Add Registry";
			this.registry_button.Click += new System.EventHandler(this.registry_button_Click);
			// 
			// save_button
			// 
			this.save_button.BackColor = System.Drawing.SystemColors.Control;
			this.save_button.Location = new System.Drawing.Point(328, 464);
			this.save_button.Name = "save_button";
			this.save_button.TabIndex = 9;
			this.save_button.Text = "Save";
			this.save_button.Click += new System.EventHandler(this.save_button_Click);
			// 
			// cancel_button
			// 
			this.cancel_button.BackColor = System.Drawing.SystemColors.Control;
			this.cancel_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancel_button.Location = new System.Drawing.Point(408, 464);
			this.cancel_button.Name = "cancel_button";
			this.cancel_button.TabIndex = 10;
			this.cancel_button.Text = "Cancel";
			this.cancel_button.Click += new System.EventHandler(this.cancel_button_Click);
			// 
			// directories_listbox
			// 
			this.directories_listbox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.directories_listbox.HorizontalScrollbar = true;
			this.directories_listbox.Location = new System.Drawing.Point(24, 184);
			this.directories_listbox.Name = "directories_listbox";
			this.directories_listbox.Size = new System.Drawing.Size(336, 100);
			this.directories_listbox.TabIndex = 4;
			// 
			// remove_file_button
			// 
			this.remove_file_button.BackColor = System.Drawing.SystemColors.Control;
			this.remove_file_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.remove_file_button.Location = new System.Drawing.Point(384, 80);
			this.remove_file_button.Name = "remove_file_button";
			this.remove_file_button.Size = new System.Drawing.Size(96, 23);
			this.remove_file_button.TabIndex = 2;
			this.remove_file_button.Text = "Remove File";
			this.remove_file_button.Click += new System.EventHandler(this.remove_file_button_Click);
			// 
			// remove_directory_button
			// 
			this.remove_directory_button.BackColor = System.Drawing.SystemColors.Control;
			this.remove_directory_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.remove_directory_button.Location = new System.Drawing.Point(384, 224);
			this.remove_directory_button.Name = "remove_directory_button";
			this.remove_directory_button.Size = new System.Drawing.Size(96, 23);
			this.remove_directory_button.TabIndex = 5;
			this.remove_directory_button.Text = "Remove Dir";
			this.remove_directory_button.Click += new System.EventHandler(this.remove_directory_button_Click);
			// 
			// remove_registry_button
			// 
			this.remove_registry_button.BackColor = System.Drawing.SystemColors.Control;
			this.remove_registry_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.remove_registry_button.Location = new System.Drawing.Point(384, 376);
			this.remove_registry_button.Name = "remove_registry_button";
			this.remove_registry_button.Size = new System.Drawing.Size(96, 23);
			this.remove_registry_button.TabIndex = 8;
			this.remove_registry_button.Text = "Remove Reg";
			this.remove_registry_button.Click += new System.EventHandler(this.remove_registry_button_Click);
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.DarkSlateBlue;
			this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Location = new System.Drawing.Point(24, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(336, 16);
			this.label1.TabIndex = 12;
			this.label1.Text = "Select Files to Delete";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label1.Click += new System.EventHandler(this.label1_Click);
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.DarkSlateBlue;
			this.label2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.ForeColor = System.Drawing.Color.White;
			this.label2.Location = new System.Drawing.Point(24, 160);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(336, 16);
			this.label2.TabIndex = 13;
			this.label2.Text = "Select Directories to Delete";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label2.Click += new System.EventHandler(this.label2_Click);
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.DarkSlateBlue;
			this.label3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.ForeColor = System.Drawing.Color.White;
			this.label3.Location = new System.Drawing.Point(24, 312);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(336, 16);
			this.label3.TabIndex = 14;
			this.label3.Text = "Select Registry Entries to Delete";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Additives
			// 
			this.AcceptButton = this.save_button;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.CancelButton = this.cancel_button;
			this.ClientSize = new System.Drawing.Size(506, 504);
			this.ControlBox = false;
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.remove_registry_button);
			this.Controls.Add(this.remove_directory_button);
			this.Controls.Add(this.remove_file_button);
			this.Controls.Add(this.directories_listbox);
			this.Controls.Add(this.cancel_button);
			this.Controls.Add(this.save_button);
			this.Controls.Add(this.registry_button);
			this.Controls.Add(this.registry_listbox);
			this.Controls.Add(this.directories_button);
			this.Controls.Add(this.files_button);
			this.Controls.Add(this.files_listbox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Additives";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Create New Additive";
			this.Load += new System.EventHandler(this.Additives_Load);
			this.ResumeLayout(false);

		}

		private void files_button_Click(object sender, System.EventArgs e)
		{
			DialogResult FileResult = openFileDialog1.ShowDialog();
			if(FileResult == DialogResult.OK)
			{
				// Paths are added even if already listed, and each copy is written to the XML as
				// its own numbered element.
				files_listbox.Items.Add(openFileDialog1.FileName);
				if(openFileDialog1.FileName.Length > FileLength)
				{
					// The width is estimated at 8 pixels per character, so a 40-character path
					// gives a 320-pixel scroll extent. The extent only grows while the dialog is
					// open.
					files_listbox.HorizontalExtent = openFileDialog1.FileName.Length * 8;
					FileLength = openFileDialog1.FileName.Length;
				}
			}
		}

		private void directories_button_Click(object sender, System.EventArgs e)
		{
			SelectDirectory dirwindow = new SelectDirectory();
			DialogResult DirResult    = dirwindow.ShowDialog();
			if(DirResult == DialogResult.OK)
			{
				int index         = -1;
				String oDirectory = dirwindow.FullPath;
				// Add returns the new item's index, which is then used to set its check mark;
				// WriteXML saves that mark as the recursive flag.
				index             = directories_listbox.Items.Add(oDirectory);
				if(oDirectory.Length > DirLength)
				{
					directories_listbox.HorizontalExtent = oDirectory.Length * 8;
					DirLength = oDirectory.Length;
				}
				if(dirwindow.RecursiveDeletion == true)
				{
					directories_listbox.SetItemChecked(index, true);		
				}
			}	
		}

		private void registry_button_Click(object sender, System.EventArgs e)
		{
			// Blocks the UI thread, polling once a second, until regedit exits, so this form does
			// not repaint meanwhile.
			Process proc = Process.Start("regedit.exe");
			while(proc.HasExited == false)
			{
				Thread.Sleep(1000);
			}
			int exitcode = proc.ExitCode;
			// Only a zero exit code reads the clipboard. The entry is whatever text the clipboard
			// holds when regedit closes; if there is no text, nothing is added.
			if(exitcode == 0)
			{
				IDataObject IData = Clipboard.GetDataObject();
				if(IData != null && IData.GetDataPresent(System.Windows.Forms.DataFormats.Text) == true)
				{
					string oRegEntry = (string) IData.GetData(System.Windows.Forms.DataFormats.Text);
					registry_listbox.Items.Add(oRegEntry);
					if(oRegEntry.Length > RegLength)
					{
						registry_listbox.HorizontalExtent = oRegEntry.Length * 8;
						RegLength = oRegEntry.Length;
					}
				}
			}
			proc.Dispose();
			proc = null;	
		}

		private void save_button_Click(object sender, System.EventArgs e)
		{
			// Any result other than OK, including a cancelled name window, shows the spaces
			// message and leaves this form open.
			GetAdditiveName NameWindow = new GetAdditiveName();
			DialogResult NameResult    = NameWindow.ShowDialog();
			if(NameResult == DialogResult.OK)
			{
				Additive = NameWindow.AdditiveName;
				// The file is written before DialogResult becomes OK, so the caller sees OK only
				// after WriteXML has returned.
				WriteXML(Additive);
				this.DialogResult = DialogResult.OK;
			 	this.Close();
			}
			else
			{
				MessageBox.Show("Please do not use spaces in Additive Name", Version);
			}	
		}
		/// <summary>
		/// Name is both the file name and the root element name. With one file and one recursive
		/// directory, the output is Name &gt; files(filecount=1, file0) &gt; folders(dircount=1,
		/// recursive=true, dir0) &gt; registry(regcount=0).
		/// </summary>
		private void WriteXML(string Name)
		{
			// Create XML file
			string filepath = AdditivesPathName + @"\" + Name + ".xml";
			int item = 0;
			// A null encoding makes XmlTextWriter write UTF-8; an existing file at the same path
			// is replaced.
			XmlTextWriter textWriter = new XmlTextWriter(filepath, null);
			textWriter.Formatting = Formatting.Indented;
			textWriter.WriteStartDocument();
			textWriter.WriteStartElement(Name);

			// Take the Files and put them into XML
			textWriter.WriteStartElement("files", null);
			IEnumerator fileenum = files_listbox.Items.GetEnumerator();
			// The count is written before the numbered elements, so a reader knows how many fileN,
			// dirN or regN entries follow.
			textWriter.WriteElementString("filecount", files_listbox.Items.Count.ToString());
			while(fileenum.MoveNext() == true)
			{
				textWriter.WriteElementString("file" + item, fileenum.Current.ToString());
				item++;
			}
			textWriter.WriteEndElement();

			// Take the Directories and put into XML
			textWriter.WriteStartElement("folders", null);
			// The counter is reset and also serves as the list index for GetItemChecked, because
			// the enumerator walks items in index order.
			item = 0;
			IEnumerator direnum = directories_listbox.Items.GetEnumerator();
			textWriter.WriteElementString("dircount", directories_listbox.Items.Count.ToString());
			while(direnum.MoveNext() == true)
			{
                if(directories_listbox.GetItemChecked(item) == true)
				{
					// The recursive element has no number and comes just before its dirN element,
					// so the two are paired only by their order.
					textWriter.WriteElementString("recursive", "true");
				}
				else
				{
					textWriter.WriteElementString("recursive", "false");
				}
				textWriter.WriteElementString("dir" + item, direnum.Current.ToString());
				item++;
			}
			textWriter.WriteEndElement();

			// Take the Registry and put into XML
			textWriter.WriteStartElement("registry", null);
			item = 0;
			IEnumerator regenum = registry_listbox.Items.GetEnumerator();
			textWriter.WriteElementString("regcount", registry_listbox.Items.Count.ToString());
			while(regenum.MoveNext() == true)
			{
				textWriter.WriteElementString("reg" + item, regenum.Current.ToString());
				item++;
			}
			textWriter.WriteEndElement();

			// Write the End and close XML file
			textWriter.WriteEndElement();
			// Flush and Close finish the file and release it; the root element was ended just
			// above.
			textWriter.Flush();
			textWriter.Close();
		}

		/// <summary>
		/// Empty until a Save completes with an OK name.
		/// </summary>
		public string AdditiveName
		{
			get 
			{
				return Additive;
			}
		}
		private void cancel_button_Click(object sender, System.EventArgs e)
		{
			// cancel_button's DialogResult property already sets Cancel, so closing returns Cancel
			// to the caller.
			this.Close();
		}

		/// <summary>
		/// Runs once before first display, so ColorScheme changes after loading do not recolor this
		/// instance.
		/// </summary>
		private void Additives_Load(object sender, System.EventArgs e)
		{
			// Check to see if we should load Windows Theme settings or not
			if(ColorScheme == "CleanMOCache")
			{
				// We are going to load theme colors specific to CleanMOCache
				files_button.BackColor            = Color.Gainsboro;
				directories_button.BackColor      = Color.Gainsboro;
				registry_button.BackColor         = Color.Gainsboro;	
				remove_file_button.BackColor      = Color.Gainsboro;
				remove_directory_button.BackColor = Color.Gainsboro;
				remove_registry_button.BackColor  = Color.Gainsboro;
				files_listbox.BackColor           = Color.White;
				directories_listbox.BackColor     = Color.White;
				registry_listbox.BackColor        = Color.White;
			}
			else
			{
				files_button.BackColor            = Color.WhiteSmoke;
				directories_button.BackColor      = Color.WhiteSmoke;
				registry_button.BackColor         = Color.WhiteSmoke;	
				remove_file_button.BackColor      = Color.WhiteSmoke;
				remove_directory_button.BackColor = Color.WhiteSmoke;
				remove_registry_button.BackColor  = Color.WhiteSmoke;
				files_listbox.BackColor           = Color.WhiteSmoke;
				directories_listbox.BackColor     = Color.WhiteSmoke;
				registry_listbox.BackColor        = Color.WhiteSmoke;
			}
		}

		private void remove_file_button_Click(object sender, System.EventArgs e)
		{
			// SelectedIndex is -1 when nothing is selected, which triggers the message instead of
			// a removal.
			int selectedfile = files_listbox.SelectedIndex;
			if(selectedfile < 0)
			{
				MessageBox.Show("Please select a file to remove", Version);
			}
			else
			{
				files_listbox.Items.RemoveAt(selectedfile);
			}
		}

		private void remove_directory_button_Click(object sender, System.EventArgs e)
		{
			int selecteddirectory = directories_listbox.SelectedIndex;
			if(selecteddirectory < 0)
			{
				MessageBox.Show("Please select a directory to remove", Version);
			}
			else
			{
				// Removing an item shifts later indices down, and their check marks move with
				// them, so WriteXML still pairs each flag with its directory.
				directories_listbox.Items.RemoveAt(selecteddirectory);
			}
		}

		private void remove_registry_button_Click(object sender, System.EventArgs e)
		{
			int selectedregistry = registry_listbox.SelectedIndex;
			if(selectedregistry < 0)
			{
				MessageBox.Show("Please select a registry entry to remove", Version);
			}
			else
			{
				// The horizontal extent and RegLength stay as they were after removal.
				registry_listbox.Items.RemoveAt(selectedregistry);
			}
		}

		private void label2_Click(object sender, System.EventArgs e)
		{
		}

		private void label1_Click(object sender, System.EventArgs e)
		{
		}
	}
}
