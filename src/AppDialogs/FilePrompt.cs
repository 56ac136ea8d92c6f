/*
 * Shows a modal dialog asking for an existing file or directory path and returns it, or null on
 * cancel. ShowFileDialog builds a new form into the static FCFP, clears the static result and
 * blocks in ShowDialog. OK validates the text and stores it through FireOK, which closes the form,
 * and the static method then returns the stored value.
 */
using System;
using System.Windows.Forms;
using System.IO;
using FireLauncher.DataMembers;

namespace FireLauncher.AppDialogs
{
	/// <summary>
	/// Description of FilePrompt.
	/// Return Null means Cancel
	/// </summary>
	public partial class FilePrompt : System.Windows.Forms.Form
	{
		private static string sFileValue;
		
		internal static FilePrompt FCFP;
		
		public FilePrompt()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			
			new ToolTip ().SetToolTip (bBrowse, "Browse");
		}
		
		public static string ShowFileDialog(string sTitle)
		{
			FCFP = new FilePrompt ();
			if(!string.IsNullOrEmpty (sTitle))
			{
				FCFP.Text = Members.ApplicationTitle + sTitle;
			}
			// Reset so that closing by Cancel or the title bar returns null rather than an earlier
			// result.
			sFileValue = null;

			FCFP.ShowDialog ();
			FCFP.Close ();
			return sFileValue;
		}

		void BCancelClick(object sender, System.EventArgs e)
		{
			sFileValue = null;
		}

		void BOKClick(object sender, System.EventArgs e)
		{
			errorProvider1.Clear ();
			string sPath = tFilePath.Text.Trim();

			if(string.IsNullOrEmpty (sPath))
			{
				errorProvider1.SetError (tFilePath, "Please provide file path or " +
				                         "cancel");
				sFileValue = null;
				return;
			}

			// A path that names a directory rather than a file is accepted as well.
			if(!File.Exists (sPath))
			{
				if(Directory.Exists (sPath))
				{
					FireOK(sPath);
					return;
				}
				errorProvider1.SetError (tFilePath, 
				                         "File or Directory Doesn't exist");
				sFileValue = null;
				return;
			}
			FireOK(sPath);
			return;
		}

		void FireOK(string sResult)
		{
			sFileValue = sResult;
			// Closing ends ShowDialog; the caller reads the static result afterwards.
			FCFP.Close ();
		}
		
		void BBrowseClick(object sender, System.EventArgs e)
		{
			FDlgFilePath.Title = "Select File";
			if(FDlgFilePath.ShowDialog () != DialogResult.Cancel)
			{
				tFilePath.Text = FDlgFilePath.FileName;
			}
		}
	}
}
