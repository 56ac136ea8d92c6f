// Plain stand-in for the Windows Script Host's COM library (IWshRuntimeLibrary), which has no
// COM here. Save() writes a text file at the shortcut's path holding its target, arguments and
// description, one a line; the binary .lnk format of the Windows shell is not rebuilt.
using System.IO;

namespace IWshRuntimeLibrary
{
	public interface WshShell
	{
		object CreateShortcut(string path);
	}

	public interface IWshShortcut
	{
		string TargetPath { get; set; }
		string Arguments { get; set; }
		string Description { get; set; }
		void Save();
	}

	public class WshShellClass : WshShell
	{
		public object CreateShortcut(string path)
		{
			return new WshShortcut(path);
		}
	}

	class WshShortcut : IWshShortcut
	{
		private readonly string path;

		public WshShortcut(string path)
		{
			this.path = path;
		}

		public string TargetPath { get; set; }
		public string Arguments { get; set; }
		public string Description { get; set; }

		public void Save()
		{
			File.WriteAllLines(path, new string[] { TargetPath, Arguments, Description });
		}
	}
}
