// Stand-in for IWshRuntimeLibrary, the Windows Script Host COM library, on machines that have no
// COM. It keeps only what Form1 calls to put the program's shortcut into the Startup folder. Save
// writes the shortcut's file at its path as lines of "name=value", so what was saved can be read.
using System.IO;

namespace IWshRuntimeLibrary
{
	public interface IWshShortcut
	{
		string TargetPath { get; set; }
		string Arguments { get; set; }
		string WorkingDirectory { get; set; }
		void Save();
	}

	public class WshShell
	{
		public object CreateShortcut(string PathLink)
		{
			return new WshShortcut(PathLink);
		}
	}

	internal class WshShortcut : IWshShortcut
	{
		private string FullName;

		public WshShortcut(string PathLink)
		{
			FullName = PathLink;
			TargetPath = "";
			Arguments = "";
			WorkingDirectory = "";
		}

		public string TargetPath { get; set; }
		public string Arguments { get; set; }
		public string WorkingDirectory { get; set; }

		public void Save()
		{
			StreamWriter Link = new StreamWriter(FullName, false);
			Link.WriteLine("TargetPath=" + TargetPath);
			Link.WriteLine("Arguments=" + Arguments);
			Link.WriteLine("WorkingDirectory=" + WorkingDirectory);
			Link.Close();
		}
	}
}
