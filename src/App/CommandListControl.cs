using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using System.Text;
using System.Text.RegularExpressions;

using FireLauncher.AppDialogs;
using FireLauncher.Workers;
using FireLauncher.DataMembers;

namespace FireLauncher.App
{
	/// <summary>
	/// Contains all the known commandline arguments
	/// for a given application
	/// </summary>
	public partial class CommandListControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Checked commands keyed by command name. The value is the quoted argument, or empty for
		/// options without one. Hashtable order is not insertion order, so options come out in hash
		/// order.
		/// </summary>
		private Hashtable htCurrentCmds;
		/// <summary>
		/// While true, checking an item neither prompts for a value nor records it;
		/// LoadFromCommandLine records values itself.
		/// </summary>
		private bool reverseParsing;
		private string currcmd="nill";	//dbg tool
		
		public CommandListControl()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			htCurrentCmds=new Hashtable(19);
		}

		public void PopulateList(string apptype)
		{
			lViewCmdList.Items.Clear ();
			// Cleared together with the list so that re-checked items can be added again without a
			// duplicate key exception.
			htCurrentCmds.Clear ();

			try{
				if(Members.DTAppType == null)
				{
					throw new Exception ("App types table not loaded");
				}

				DataRow dr = XMLDatasetWorker.getRowForKeyValue (Members.DTAppType,
				                                                 apptype);

				if(dr == null)
				{
					return;
				}
				string cmds = (string)dr["SupportedCommands"];

				if(string.IsNullOrEmpty (cmds))
				{
					throw new Exception ("No known commands for app " + apptype);
				}

				// Entries are not trimmed, so the list must have no spaces around commas: "P,a"
				// gives "P" and "a".
				string[] arrcmds = cmds.Split (new char[]{','});
				cmds = null;
				dr = null;
				string desc, type;
				ListViewItem lvi;
				if(Members.DTCmdList == null)
				{
					throw new Exception ("Command list table not loaded");
				}

				for(int i=0; i < arrcmds.Length; i++)
				{
					// Kept in a field so the error message can name the command being read when it
					// failed.
					currcmd = arrcmds[i];	//debug
					dr = XMLDatasetWorker.getRowForKeyValue (Members.DTCmdList,
					                                         currcmd);
					if(dr == null)
					{
						SimpleDialog.ShowErrorDlg("Following will be discarded:\n" + currcmd,
						                          "Argument Not Found!");
						continue;
					}
					desc = (string) dr["Description"];
					if(string.IsNullOrEmpty (desc))
					{
						continue;
					}

					type = (string) dr["Argument"];

					if(string.IsNullOrEmpty (type))
					{
						continue;
					}

					// The item Name must equal the command, since selectCmd finds items by Name.
					lvi = lViewCmdList.Items.Add (arrcmds[i]);
					lvi.Name = arrcmds[i];
					lvi.SubItems.Add (desc);
					lvi.SubItems.Add (type);
				}

				// Checks the profile option by default. Outside reverse parsing this prompts for
				// its value; if the app has no "P" command nothing happens.
				selectCmd ("P", null);
			}
			catch(Exception ex)
			{
				System.Windows.Forms.MessageBox.Show ("Could not load list of commands\n" +
				                                      ex.Message + "\n--\n" + ex.StackTrace + 
				                                      "\n" + currcmd, "Error Loading Command List",
				                                      MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		/// <summary>
		/// Writes "-name value " for each checked option and appends the profile option last as a
		/// bare flag, dropping its stored value. Example: {"a" → "\"x\"", "P" → ""} gives -a "x"
		/// -P.
		/// </summary>
		public string FetchCommandLine()
		{
			StringBuilder sb = new StringBuilder ();
			bool bhasProfCmd = false;
			foreach(DictionaryEntry de in htCurrentCmds)
			{
				if(((string)de.Key).Equals ("P"))
				{
					bhasProfCmd = true;
					continue;
				}
				sb.Append ("-");
				sb.Append ((string)de.Key);
				sb.Append (" ");
				sb.Append ((string)de.Value);
				sb.Append (" ");
			}
			if(bhasProfCmd)
			{
				sb.Append (" -P");
			}

			return sb.ToString ();
		}

		void LViewCmdListSelectedIndexChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// ItemCheck fires before the state changes, so CurrentValue Unchecked means the item is
		/// being checked.
		/// </summary>
		void LViewCmdListItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			string cmd = lViewCmdList.Items[e.Index].Text;
			string type = lViewCmdList.Items[e.Index].SubItems[2].Text;
			if(e.CurrentValue == CheckState.Unchecked)
			{
				if(reverseParsing)
				{
					return;
				}
				string val = getArgValue (type);
				// Null means the prompt was cancelled; setting NewValue keeps the item unchecked.
				if(val == null)
				{
					e.NewValue = CheckState.Unchecked;
					return;
				}

				if(string.IsNullOrEmpty (val))
				{
					htCurrentCmds.Add (cmd, val);
					return;
				}
				// Quoted so a value with spaces stays one argument; LoadFromCommandLine reads back
				// only quoted values.
				htCurrentCmds.Add (cmd, "\"" + val + "\"");
				lViewCmdList.Items[e.Index].ToolTipText = val;
				return;
			}

			if(e.CurrentValue == CheckState.Checked)
			{
				htCurrentCmds.Remove (cmd);
				lViewCmdList.Items[e.Index].ToolTipText = "";
			}
		}

		/*
		 * Cancel will result in null
		 */
		string getArgValue(string argtype)
		{
			// Returns "" for "none" or an unlisted type, null on cancel.
			string ret = "";	//from value
			string argval = "";	//sub value if any
			switch(argtype)
			{
				case "none":
					break;
				case "url":
					ret = TextPropmpt.ShowURLDialog ("Enter url to use ", 
					                                 "Enter a valid URL", null);
					break;
				case "path":
					ret = FilePrompt.ShowFileDialog ("Enter  path to file");
					break;
				case "text+path":
					// The pattern flags any non-word character, so a profile name may hold only
					// letters, digits and underscores.
					ret = TextPropmpt.ShowTxtDialog ("Enter Profile name ",
					                                 @"[^\w]",
					                                 "Only alphanumerics allowed");
					//-p "prof" "profpath" e.g
					//-p prof C:\work
					if(!string.IsNullOrEmpty (ret))
					{
						argval = new BrowseForFolder.BrowseForFolder().ShowIt ("Separate" +
						                                                       "  profile" +
						                                                       " Directory?" +
						                                                       " Cancel for" +
						                                                       " Default.");
					}
					// A cancelled name makes the whole result null; otherwise name and folder join
					// with a space, e.g. "prof" and "C:\work" give "prof C:\work", quoted later as
					// one value.
					ret = ret == null?null:ret + " " + argval;
					break;
			}

			return ret;
		}

		/*(?:-)		//non capt group to prevent sub matches
		 * ([A-Za-z0-9\\-]+(?:[\s]+|$))	//1st capt group, the atom e.g -p,
		 * 			//followed by whitespace or the end
		 * ("[^"]+")?	//2nd capt group, the quoted value if any
		 * 			//None args will return an empty 2nd capt group
		 * 			//Cmds  with 1 value. like -profile prof1, will return prof1
		 * 			//as 2nd group
		 * 			//Cmds with multiple values "profile name and path" will return
		 * 			//the entire phrase "'prof1' 'C:\profpath'" as 2nd group
		 */
		public void LoadFromCommandLine (string apptype, string argstring,
		                                 string prof)
		{
			if(apptype == null)
			{
				return;
			}
			// Set before PopulateList so checking "P" and each parsed option opens no prompts;
			// reset in finally.
			reverseParsing = true;
			
			try{
				PopulateList(apptype);

				if(argstring == null)
				{
					return;
				}
				// Each option must be followed by whitespace or end the line, and may carry one
				// quoted value, kept with its quotes. Example: -a "x" -b yields ("a", "\"x\"")
				// and ("b", ""); an unquoted value is ignored.
				string pattern = (@"(?:-)([A-Za-z0-9\\-]+(?:[\s]+|$))(""[^""]+"")?");

				
				string cmd, val;
				MatchCollection mc = Regex.Matches (argstring, pattern,
				                                    RegexOptions.IgnoreCase);
				foreach(Match m_ in mc)
				{
					cmd = m_.Groups[1].Value.Trim();
					val = m_.Groups[2].Value.Trim ();
					if(selectCmd(cmd, val))
					{
						// A repeated option throws here; the catch reports it and the remaining
						// options are not loaded.
						htCurrentCmds.Add (cmd, val);
					}
					else
					{
						SimpleDialog.ShowErrorDlg("Argument discarded:\n" + cmd,
						                          "Argument Not Found!");
					}
				}
				/* If no prof dir was specified by the user, profile manager
				 * implied that he intended just to change the profile name.
				 * Good!
				 * but "P" flag is already checked in PopulateList
				 * So uncheck it if necessary
				 */
				if(prof == null)
				{
					// Assumes a "P" item exists; without one this throws and the catch reports it.
					lViewCmdList.Items.Find("P", false) [0].Checked = false;
				}

			}
			catch(Exception ex)
			{
				SimpleDialog.ShowErrorDlg("Could not create argument list from" +
				                          " Launchlet", "Error", ex);
			}
			finally
			{
				reverseParsing = false;
			}
		}

		/// <summary>
		/// Checks the first item named cmd and returns false when none exists. Checking fires
		/// ItemCheck, which prompts unless reverseParsing is set.
		/// </summary>
		bool selectCmd(string cmd, string val)
		{
			ListViewItem[] lvis = lViewCmdList.Items.Find (cmd, false);
			if(lvis != null && lvis.Length > 0)
			{
				lvis[0].Checked = true;
				if(val != null)
				{
					lvis[0].ToolTipText = val;
				}
				return true;
			}
			return false;
		}
	}
}
