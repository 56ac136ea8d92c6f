/*
 * Lets a user type or browse for an executable path and a profile folder, then checks both.
 * Callers fill the boxes with setValues, read them trimmed with getValues, and call ErrorCheck
 * before using them. IsUsable or SetEditable turns all four input controls on or off together, and
 * the control starts disabled.
 */
using System;
using System.Windows.Forms;

using FireLauncher.AppDialogs;
using System.IO;

namespace FireLauncher.App
{
	/// <summary>
	/// Description of AppPathsControl.
	/// </summary>
	public partial class AppPathsControl : System.Windows.Forms.UserControl
	{
		private bool isUsable;
		/// <summary>
		/// Setting this also enables or disables both text boxes and both browse buttons; the
		/// getter only returns the stored flag.
		/// </summary>
		public bool IsUsable
		{
			get{ return isUsable;}
			set
			{
				isUsable = value;
				tProf.Enabled = isUsable; tExe.Enabled = isUsable;
				bProf.Enabled = isUsable; bExe.Enabled = isUsable;
			}
		}
		public AppPathsControl()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			// Goes through the property setter so the inputs really are disabled, not just the
			// flag cleared.
			IsUsable = false;
		}
		
		public void setValues (string exepath, string profpath)
		{
			tExe.Text = exepath;
			tProf.Text = profpath;
		}

		/// <summary>
		/// Element 0 is the trimmed exe path and element 1 the trimmed profile path; empty boxes
		/// give empty strings.
		/// </summary>
		public string [] getValues ()
		{
			string [] tr = new string[2];
			tr[0] = tExe.Text.Trim();
			tr[1] = tProf.Text.Trim();

			return tr;
		}

		public void SetEditable(bool mode)
		{
			IsUsable = mode;
		}

		void BExeClick (object sender, EventArgs e)
		{
			//open file dialog box and get exe path
			string sprogfiles = Environment.GetFolderPath 
				(Environment.SpecialFolder.ProgramFiles);
			
			openFileDialog1.InitialDirectory = sprogfiles;
			openFileDialog1.Title = "Select Application Exe";
			openFileDialog1.Filter = "Executables|*.exe";
			if (openFileDialog1.ShowDialog () != DialogResult.Cancel) 
			{
				tExe.Text = openFileDialog1.FileName;
			}
		}

		void BProfClick (object sender, EventArgs e)
		{
			BrowseForFolder.BrowseForFolder bf = 
				new BrowseForFolder.BrowseForFolder ();
			
			string pdir = bf.ShowIt ("Choose profile directory");

			//if user doesnt cancel or a valid path
			if (!string.IsNullOrEmpty (pdir)) 
			{
				tProf.Text = pdir;
			}
			//cancel do nothing
		}
		/// <summary>
		/// Returns false when every check passes and true on the first failure. Checks run in
		/// order: empty exe, empty profile, missing exe file, missing profile directory. Each
		/// failure marks its box with an error icon and throws to the empty catch, so only one
		/// error shows at a time.
		/// </summary>
		public bool ErrorCheck()
		{
			bool bErrChk = false;
			// Clears icons left by an earlier check so only the current failure is marked.
			errorProvider1.Clear ();

			try
			{
				string exepath = tExe.Text.Trim();
				string profpath = tProf.Text.Trim();
				if(string.IsNullOrEmpty (exepath))
				{
					errorProvider1.SetError (tExe, "Please provide file path");
					throw new Exception ("");
				}
				if(string.IsNullOrEmpty (profpath))
				{
					errorProvider1.SetError (tProf, 
					                         "Please provide Profile Directory");
					throw new Exception ("");
				}

				if(!File.Exists (exepath))
				{
					errorProvider1.SetError (tExe, "No file exists at " +
					                         exepath);
					throw new Exception ("");
				}

				if(!Directory.Exists (profpath))
				{
					errorProvider1.SetError (tProf, "No directory exists at " +
					                         profpath);
					throw new Exception ("");
				}

				return bErrChk;
			}
			catch(Exception)
			{
			}
			return true;
		}
		
		void TExeTextChanged(object sender, EventArgs e)
		{
			
		}
	}
}
