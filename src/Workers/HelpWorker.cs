using System;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using System.Diagnostics;
using System.Threading;

using FireLauncher.AppDialogs;

namespace FireLauncher.Workers
{
	/// <summary>
	/// Methods for handling help events. Basically BrowserNav.
	/// </summary>
	public class HelpWorker
	{
		///URL for the FireLauncher remote help page.
		private static readonly string helpurl = "http://launcher-help.example/";
		private static readonly string abouturl = "http://www.google.com/search?hl=en&q=about";

		public HelpWorker()
		{}

		/// <summary>
		/// Browser Launcher, to open the help portal in a web browser. Not a real help system, but just as useful.
		/// </summary>
		/// <param name="mode">0-url | 1-abouturl</param>
		private static void OpenHelp(object mode)
		{
			try
			{
				if ((int)mode == 0)
					Process.Start(helpurl);
				else
					Process.Start(abouturl);
			}
			catch (Exception e)
			{
				// Failures are reported on the worker thread and not passed back to LaunchHelp.
				SimpleDialog.ShowErrorDlg("Could not open Help", "Error opening help!", e);
			}
		}
		
		public static void LaunchHelp(int i)
		{
			try
			{
				// Opens the browser off the calling thread so the UI does not block. The thread is
				// handed its own mode.
				Thread t1 = new Thread(new ParameterizedThreadStart(OpenHelp));
				t1.Start(i);
			}
			catch (Exception e)
			{
				SimpleDialog.ShowErrorDlg("Could not open About Dialog", "Error!", e);
		     }
		}

		//*** New (13.9.05). Create shortcuts or URL files to desktop or start menu.
		internal static void appShortcutToDesktop(string linkName)
		{
		   string appStartupPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory);
		   // An existing .url file with the same name is overwritten.
		   using (StreamWriter tw = new StreamWriter(appStartupPath + "\\" + linkName + ".url"))
		   {
		     string appfullname = Assembly.GetExecutingAssembly().Location;
		     tw.WriteLine("[InternetShortcut]");
		     tw.WriteLine("URL=file:///" + appfullname);
		     tw.WriteLine("IconIndex=0");
             string icon = appfullname.Replace('\\', '/');
             tw.WriteLine("IconFile=" + icon);
             tw.Flush();
		   }
		}

		//*** New (28.11.05) Create .lnk shortcuts that point to any launchlet or effective Data string.
		// name is the filename itself without extension. mode 0-desktop; 1-programs
		internal static void CreateShellShortCut(string name, string app, string argstring, int mode)
		{
		  try
		  {
			  IWshRuntimeLibrary.WshShell wsh = new IWshRuntimeLibrary.WshShellClass();
			  string dest = null;
			  // 0 means the desktop and 1 means Programs\FireLauncher. Any other value returns
			  // before anything is created.
			  if ( mode == 0 )
				dest = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
			  else if (mode == 1)
			  {
				  string pdir = "\\FireLauncher";
				  dest = Environment.GetFolderPath(Environment.SpecialFolder.Programs) + pdir;
			  }

			  if ( dest == null )
			  	return;

			  if ( ! Directory.Exists(dest) )
			  {
				  SimpleDialog.ShowErrorDlg("Folder doesn't exit:\n" + dest, "No such Folder!");
				  DialogResult tOkToCreateF = SimpleDialog.ShowConfirmDlg("Create the following folder:\n" + dest, "No such Folder!");
				  if (tOkToCreateF == DialogResult.OK)
					Directory.CreateDirectory(dest);
				  else
					return;
			  }

			  string lnkpath = dest + "\\" + name + ".lnk";
			  // An existing shortcut is kept unless the user confirms the overwrite.
			  if ( File.Exists(lnkpath) && SimpleDialog.ShowConfirmDlg("Overwrite existing shortcut\n" + lnkpath + "?", "Shortcut Exists!") != DialogResult.OK )
				return;

	          // The .lnk file is written only when Save is called.
	          IWshRuntimeLibrary.IWshShortcut scut = (IWshRuntimeLibrary.IWshShortcut) wsh.CreateShortcut(lnkpath);
			  scut.TargetPath = app;
		      scut.Description = "Created by FireLauncher";
		      // A null argstring leaves Arguments unset.
		      if (argstring != null)
				scut.Arguments = argstring;
		      scut.Save();
			  SimpleDialog.ShowAlertDlg("Shortcut Created:\n" + lnkpath);
		  }
		  catch (Exception e)
		  {
			  SimpleDialog.ShowErrorDlg("Could not create shortcut", "Error creating shortcut!", e);
		  }
		}  
	} //class
}
