using System;
using System.Text;
using System.Text.RegularExpressions;

using FireLauncher.AppDialogs;

namespace FireLauncher.Workers
{
	/// <summary>
	/// FIle checker, checks for two kinds of validity
	/// 	1) Leading and trailing whitespaces in values
	/// 	2) Links or other assets that cannot be found in the filesystem
	/// </summary>
	public class FileChecker
	{
		/// <summary>
		/// Five alternatives, each a numbered group 1 to 5: trailing space, leading space, space
		/// before a comma, space after a comma, and a newline.
		/// </summary>
		const string pattern = @"(\s$)|(^\s)|(\s,)|(,\s)|([\n])";

		/// <summary>
		/// These labels follow the order of the groups in pattern: group x is labelled
		/// pattnames[x-1].
		/// </summary>
		string[] pattnames = {"Space at End","Space at Beginning","Space before ,","Space after, ","Newline in text" };
		
		public FileChecker()
		{
		}
		
		public bool CheckFile(string filename,string ds, string dt, string[] cols, string keycol) {
			return true;
		}
		
		//-------------------------------------------------------
		// CheckFragment checks if the given fragement has any 
		// problems in boundary matching
		// Returns false if corrctions are needed
		//-------------------------------------------------------
		public bool CheckFragment(string frag) {
			StringBuilder sb = new StringBuilder("Found:");
			// IgnoreCase has no effect here, since the pattern holds only whitespace and comma
			// classes.
			MatchCollection mc = Regex.Matches(frag,pattern,RegexOptions.IgnoreCase);
			if (mc.Count == 0) {
				return true;
			}
			
			foreach (Match m in mc) {
				//iterate over the groups
				for (int x = 1; x<=5; x++) {
					//iterate over their captures
					Group mg = m.Groups[x];
					CaptureCollection mgc = mg.Captures;
					if (mgc.Count > 0) {
						for (int y = 0; y<mgc.Count; y++) {
							Capture c = mgc[y];
							sb.AppendLine();
							sb.Append(mg.ToString() + "[" + pattnames[x-1] + "] at " + c.Index);
						}
					}
				}
			}
			sb.AppendLine("\nIn Text :" + frag);
			// Every match is shown in one dialog, and the method then reports that corrections are
			// needed.
			FireLauncher.AppDialogs.FileErrorDialog.showDlg(sb.ToString(),null);

			return false;
		}
		
		
		//------------------------------------------------------
		// CheckAllExist enumerates all values in the `sourcenode`
		// column of the source file and checks if all those
		//------------------------------------------------------
		public bool CheckAllExist(string sourcefile, string destfile, string sourcenode, string destnode,char sep) {
			return true;
		}
	}
}
