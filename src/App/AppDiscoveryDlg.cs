using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;
using System.Data;
using System.Collections.Generic;
using System.IO;
using FireLauncher.Workers;
using FireLauncher.DataMembers;
using FireLauncher.AppDialogs;
using System.Text.RegularExpressions;
using Microsoft.Win32;

namespace FireLauncher.App
{
	/// <summary>
	/// Dialog that finds Mozilla applications installed on this machine.
	/// </summary>
	public class AppDiscoveryDlg : Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button bProcButton;
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.ColumnHeader IAPath;
		private System.Windows.Forms.ColumnHeader IAName;
		private System.Windows.Forms.ListView lViewAppList;
		private ArrayList alAppPaths;
		private Hashtable htAppEntries;
		
		private int ProcState;
		private Random rand;
		
		
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
	
		#region Initialization
		
		
		
		void InitializeComponent()
		{
			this.lViewAppList = new System.Windows.Forms.ListView();
			this.IAName = new System.Windows.Forms.ColumnHeader();
			this.IAPath = new System.Windows.Forms.ColumnHeader();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.bProcButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lViewAppList
			// 
			this.lViewAppList.Anchor = ((System.Windows.Forms.AnchorStyles) (((
			System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left)));
			this.lViewAppList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.IAName,
			this.IAPath});
			this.lViewAppList.GridLines = true;
			this.lViewAppList.Location = new System.Drawing.Point(15, 16);
			this.lViewAppList.Name = "lViewAppList";
			this.lViewAppList.Size = new System.Drawing.Size(484, 208);
			this.lViewAppList.TabIndex = 0;
			this.lViewAppList.UseCompatibleStateImageBehavior = false;
			this.lViewAppList.View = System.Windows.Forms.View.Details;
			// 
			// IAName
			// 
			this.IAName.Text = "App Name";
			this.IAName.Width = 120;
			// 
			// IAPath
			// 
			this.IAPath.Text = "Path to Executable";
			this.IAPath.Width = 360;
			// 
			// progressBar1
			// 
			this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.
			Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | 
			System.Windows.Forms.AnchorStyles.Right)));
			this.progressBar1.Location = new System.Drawing.Point(12, 237);
			this.progressBar1.MarqueeAnimationSpeed = 0;
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(486, 15);
			this.progressBar1.TabIndex = 1;
			// 
			// bProcButton
			// 
			this.bProcButton.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.
			Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | 
			System.Windows.Forms.AnchorStyles.Right)));
			this.bProcButton.Location = new System.Drawing.Point(142, 264);
			this.bProcButton.Name = "bProcButton";
			this.bProcButton.Size = new System.Drawing.Size(230, 24);
			this.bProcButton.TabIndex = 2;
			this.bProcButton.Text = "Start Discovery";
			this.bProcButton.UseVisualStyleBackColor = true;
			this.bProcButton.Click += new System.EventHandler(this.BProcButtonClick);
			// 
			// AppDiscoveryDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(513, 298);
			this.Controls.Add(this.bProcButton);
			this.Controls.Add(this.progressBar1);
			this.Controls.Add(this.lViewAppList);
			this.Name = "AppDiscoveryDlg";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "FireLauncher - Find Mozilla Apps On This Machine";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.AppDiscoveryDlgLoad);
			this.ResumeLayout(false);
		}
		
		public AppDiscoveryDlg()
		{
			InitializeComponent();
			this.htAppEntries = new Hashtable(19);
			this.alAppPaths = new ArrayList (19);
			this.rand= new Random(DateTime.Now.Second);
		}
		
		/// <summary>
		/// Load the master list into a display window to verify if apps
		/// already exist.
		/// </summary>
		void LoadPreinstalledAppList()
		{
			if (Members.DSInstApps == null)
				return;
			
			DataTable dt = Members.DTInstApps;
			if (dt.Rows.Count == 0)
				return;
			
			//foreach row in the table, get the name and path for each, 
			// and enter it into the listview and the list
			foreach(DataRow dr in dt.Rows){
				string name = ((string) dr[Members.KeyInstapp]);
				string path = ((string) dr["AppPath"]);
				
				// add the apth of the application for further reference
				this.alAppPaths.Add(path.Trim());
				
				ListViewItem rowValues = this.lViewAppList.Items.Add(name);
				rowValues.SubItems.Add(path);
			}
		}
		#endregion
		
		#region Application Discovery
		
		
	
		internal void DiscoverMozApps()
		{
			try{
				//first try looking for the application in the HKM Hive
				RegistryKey rgk = Registry.LocalMachine.OpenSubKey("Software",false);
				
				// which will be mozilla
				RegistryKey rgkMoz= rgk.OpenSubKey("Mozilla",false);
				// Discovery starts the bar at 50. Each key visited adds 3 while the value is below
				// 95, so the bar tops out at 97 (for example 92 → 95 stops, 94 → 97 stops).
				progressBar1.Value = 50;
				
				//start the upward recursive parsing of all sub keys
				RecurseInHive(rgkMoz);
				
				//..now for the currrent user
				rgk= Registry.CurrentUser.OpenSubKey("Software",false);
				
				// find mozilla section again..
				rgkMoz = rgk.OpenSubKey("Mozilla",false);

				//start the upward recursive parsing of all sub keys
				RecurseInHive(rgkMoz);
				
				// Runs only after both hives are walked, so a path found under both is already
				// reduced to its first entry from LocalMachine. Setting state 2 and re-entering
				// ProcessAppState turns the button into "Save" and leaves ProcState at 3.
				ProcessDiscoveredList();
				this.ProcState = 2;
				ProcessAppState();
			}
			catch(Exception fex)
			{
				SimpleDialog.ShowErrorDlg(
					"Error Dicovering Apps",
					"Error",
					fex);
				MessageBox.Show(fex.StackTrace);
			}
		}
		
		
		//recurse upwards from given application keys and find the matching
		//path of the target tree
		private void RecurseInHive( RegistryKey rgk)
		{
			if (rgk == null)
				return;
				
			if (progressBar1.Value < 95)
				progressBar1.Value += 3;
		
			// Only keys without subkeys are checked for PathToExe; a value on a key that has
			// children is never read.
			if( rgk.SubKeyCount == 0)
			{
				FindAppPathinLeaf(rgk);
				return;
			}
			
			string[] sSubKeys = rgk.GetSubKeyNames();
			if (sSubKeys == null || sSubKeys.Length== 0)
				return;
				
			for(int  i = 0; i < sSubKeys.Length; i++)
			{
				using (RegistryKey subKey = rgk.OpenSubKey(sSubKeys[i]))
					RecurseInHive(subKey);
			}
		}
		
		// sees if a leaf key holds an executable path
		void FindAppPathinLeaf(RegistryKey rkleaf)
		{
			string fullPath;
			object val = rkleaf.GetValue("PathToExe");
			if (val == null)
				return;
			
			//hashtable entries are of the form:
			// fullpath, registrykeyname
			fullPath = (string) val;
			if (String.IsNullOrEmpty(fullPath))
				return;
			try{
				// Hashtable.Add throws ArgumentException on a duplicate path, so the first
				// registry key that reports a path wins.
				this.htAppEntries.Add(fullPath,rkleaf.Name);
			}
			catch(ArgumentException){
				//nothing to do, duplicate 
			}
		}
		
		//Discovered= return listing from app discovery logic
		//processed = list revised for possible duplicates
		
		// for each value in the hash table, we
		// check it against the list loaded from file. if the element in the hash 
		// does not exist already in the array or arraylist, we leave it 
		// in the list for addition. otherwise it is assumed to be duplicated...
		
		void ProcessDiscoveredList()
		{
			//match the product key and its version in the registry key name
			const  string typePattern1 = @"Mozilla\\[^\\]+([\\]([\d][\.]?){1,4} )?";
			
			//get the name for display 
			const string typePattern2= @"[FNST][a-zA-Z]+";
			//get the full app path and check with the list of preexisting entries
			foreach(DictionaryEntry de in htAppEntries)
			{
				// Key is the executable path and value is the full registry key name, including
				// the hive prefix.
				string appPath= (string) de.Key;
				string lastKeyName = (string) de.Value;
				
				//if there is no match to the file list in the tracking
				if (alAppPaths.IndexOf(appPath.Trim()) < 0)
				{
					//get the product key out of the registry key name
					Match mat1 = Regex.Match(lastKeyName, typePattern1, RegexOptions.IgnoreCase);
					// For a key name ending "Mozilla\Mozilla Firefox\3.6 (en-US)\Main", this gives
					// "Mozilla\Mozilla Firefox\3.6 ". The version part needs the trailing space to
					// match. With no match the string is empty.
					string appRandomName = mat1.ToString();
					mat1 = null;
					//get rid of the \ token
					appRandomName = appRandomName.Substring(appRandomName.IndexOf('\\') + 1);
					// The example becomes "Mozilla Firefox-3.6 ". typePattern2 is case-sensitive,
					// so it then picks "Firefox".
					appRandomName=appRandomName.Replace('\\','-');
					
					// get the app's proper name
					mat1 	= Regex.Match(appRandomName,typePattern2);
					string name = mat1.ToString();
					
					// The name must match a case in SearchProfilePath exactly; an empty or unknown
					// name gives null.
					string sProfileDir = this.SearchProfilePath(name);
					// The profile column always gets a string, never null.
					sProfileDir = (sProfileDir== null) ? "":sProfileDir;
					
					//enter into the table named after the registry key, 
					//wich should make it unique enough
					addAppToTable( appRandomName, name,appPath,sProfileDir);
				}
			}
		}
		
		//search the user's application data folder to see if 
		//its a known product profile path
		string SearchProfilePath(string sAppType)
		{
			//set up the base dir for the os default profiles
			string appDataDir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
			
			//moz app data path for each profiles.
			string appProfDir;
			switch (sAppType)
			{
				case  "Firefox":
					appProfDir = @"Mozilla\Firefox\Profiles";
					break;
				case  "Thunderbird":
					appProfDir = @"Thunderbird\Profiles";
					break;
				case  "SeaMonkey":
					appProfDir = @"Mozilla\Profiles";
					break;
				case  "Flock":
					appProfDir = @"Flock\Browser\Profiles";
					break;
				case  "Netscape":
					appProfDir = @"Netscape\Navigator\Profiles";
					break;
				case  "Sunbird":
					appProfDir = @"Mozilla\Sunbird\Profiles";
					break;
				 
				default :
					return null;
			 }
			 // For example, the application data folder plus "\Mozilla\Firefox\Profiles". Null is
			 // returned if that folder does not exist.
			 string sFullPath = appDataDir +"\\" + appProfDir;
			 if (!Directory.Exists(sFullPath))
			 	return null;
			 	
			 return sFullPath;
		}
		
		#endregion
		
		/// <summary>
		/// Advance the discovery process to its next step
		/// </summary>
		void BProcButtonClick(object sender, EventArgs e)
		{
			ProcessAppState();
		}
		
		/// <summary>
		/// Load all the known app paths into memory and display them
		/// </summary>
		void AppDiscoveryDlgLoad(object sender, EventArgs e)
		{
			LoadPreinstalledAppList();
		}
		
		/// <summary>
		/// builds a short random suffix of lowercase letters, used to make
		/// duplicate app names unique
		/// </summary>
		internal string  getRandomString()
		{
			
			byte lowerbyte = 97;
			byte upperbyte = 122;
			char[] chars=  new char[]{'a' , 'a', 'a'};
			
			if (this.rand == null){
				this.rand = new Random();
			}
			for (int i = 0; i < 3; i++){
				// Random.Next excludes its upper bound, so each letter is 'a' through 'y'
				// (97–121).
				chars[i] = (char) rand.Next(lowerbyte,upperbyte);
			}
			return ( new string(chars));
		}
		
		void addAppToTable(string appName, string appType,string appPath, string appProfD)
		{
			// Any exception leaves the app out of both the table and the list view.
			try
			{
				// Rows.Find searches the table's primary key. A clash adds one suffix, such as
				// "Firefox-3.6 (kqd)", with no second check.
				DataRow ourRow = Members.DTInstApps.Rows.Find(appName);
				if (ourRow != null)
				{
					appName =  appName + "(" +getRandomString()+ ")";
				}
				
				string []rowData=
				{
					appName,
					appType,
					appPath,
					appProfD
				};
			
			    //add the table row to our data structure
				XMLDatasetWorker.AddRowToTable(rowData, Members.DTInstApps);
				
				//and to the display box
				ListViewItem  rowValues =lViewAppList.Items.Add(appName);
				rowValues.SubItems.Add(appPath);
			}
			catch(Exception)
			{
				//just swallow it , since the  name is supposed to be unique
			}
		}
		
		void SaveTable()
		{
			try
			{	
				
				
				// Relative path, resolved against the process's current directory.
				XMLDatasetWorker.writeDataSetToXML(Members.InstAppListFile, Members.DSInstApps);
				MessageBox.Show("File was successfully saved", 
					"File Saved",
					MessageBoxButtons.OK,
					MessageBoxIcon.Asterisk);
			}
			catch(Exception except)
			{
				SimpleDialog.ShowErrorDlg("Could not save App List :" + except.Message + except.StackTrace,
				                       "Error Saving!");
			}
		}
	
		/// <summary>
		/// States: 0 idle, 1 discovering, 2 finished, 3 save pending, 4 restart pending. Discovery
		/// runs synchronously inside case 0, so success leaves the state at 3. An exception leaves
		/// it at 1 with "Stop Discovery" shown, and the next click resets.
		/// </summary>
		void ProcessAppState()
		{
			switch (ProcState)
			{
				//initial pass
				case 0:
						progressBar1.Value = 0;
						bProcButton.Text = "Stop Discovery ";
						ProcState = 1;
						SpawnDiscovery();
						break;
				//we are discovering
				case 1:
						// Found paths join the known list, so the next run lists only paths not
						// yet shown.
						progressBar1.Value = 0;
						bProcButton.Text = "Restart Discovery";
						
						//add to discovery list for the next run round		
						this.alAppPaths.AddRange(htAppEntries.Keys);
						
						ProcState = 0; //default=start over
						break;
				//we just finished	
				case 2:
						progressBar1.Value = 100;
						bProcButton.Text = "Save";
						ProcState = 3;
						break;
				//we asked to save and do it
				case 3:
						SaveTable();
						
						//Reset the dialog to its original state
						progressBar1.Value = 0;
						bProcButton.Text = "Restart Application";
						
						//add to discovery list for the next run round		
						this.alAppPaths.AddRange(htAppEntries.Keys);
						
						ProcState = 4;
						break;
				//we are ready to quit
				case 4:
						// Restarts the whole application, not just this dialog.
						Application.Restart();	
						break;
						
					
				//unknown
				default:
						return;
			}
		}
		
		void SpawnDiscovery()
		{
			DiscoverMozApps();	
		}
		
	}
}
