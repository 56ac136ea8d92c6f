using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using FireLauncher.DataMembers;
using FireLauncher.Workers;
using FireLauncher.AppEvents;
using FireLauncher.AppDialogs;

namespace FireLauncher.App
{
	/// <summary>
	/// Description of InstalledAppsControl.
	/// </summary>
	public class InstalledAppsControl : BaseComboControl
	{
		
		#region Events and Delegates
		//define the event in the host component
		public event AppSelectionChanged OnAppSelectionChanged;
		public delegate void AppSelectionChanged(object sender, AppSelectedEvent aiargs);		
		#endregion 
		
		private System.ComponentModel.IContainer components;
		private Hashtable htCurrentApp;
		private ToolTip TTip;
		//--------------------------------------------------------
		// Constructor 
		//--------------------------------------------------------
		public InstalledAppsControl() : base ("Installed Applications :")
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			htCurrentApp = new Hashtable(5);
			TTip = new ToolTip();
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// cBoxCtrl
			// 
			this.cBoxCtrl.SelectedIndexChanged += new System.EventHandler(this.CBoxCtrlSelectedIndexChanged);
			// 
			// lCtrl
			// 
			this.lCtrl.Text = "Installed Applications :";
			// 
			// InstalledAppsControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "InstalledAppsControl";
			this.Load += new System.EventHandler(this.InstalledAppsControlLoad);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		//Pulls the entire row from the data table given the Key value
		private void setCurrentApp(string app) {
				// Clears the error mark left by an earlier failed path lookup or edit.
				errorProvider1.Clear();
				DataRow dr = XMLDatasetWorker.getRowForKeyValue(Members.DTInstApps,app);
				if (dr == null) {
					MessageBox.Show("No data for " + app,"Error Loading Applicatio Data",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return;
				}
				
				this.RowToCurrentApp(dr);
		}
		
		public Hashtable GetCurrentApp() {
			// Returns a shallow copy so callers cannot change the stored selection; the values
			// themselves are shared.
			return (Hashtable)this.htCurrentApp.Clone();
		}
		
		private void RowToCurrentApp(DataRow dr) {
				this.htCurrentApp.Clear();
				// Keys come from Members.ColsInstApps and values are taken by column position 0 to
				// 3, so the two orders must agree.
				this.htCurrentApp.Add(Members.ColsInstApps[0],dr[0]);
				string type = (string)dr[1];
				// The type column is cast to string; a non-string value throws here.
				this.htCurrentApp.Add(Members.ColsInstApps[1],type);
				this.htCurrentApp.Add(Members.ColsInstApps[2],dr[2]);
				this.htCurrentApp.Add(Members.ColsInstApps[3],dr[3]);
				this.TTip.SetToolTip(this.cBoxCtrl,"Type :" + type);
		}
		
		public override void LoadList() {
			LoadList(Members.DTInstApps,Members.KeyInstapp);
		}
		
		
		public override bool SaveList() {
			return SaveList(Members.InstAppListFile,Members.DSInstApps);
		}
		
		//Given an array of original values  and a single, saved applciation name
		//want to add this new row to the table
		//If the passed string is null then we're creating a new row, else
		//we're updating an existiing row. The first element in the array
		//is the name of the application, which we don't update here.
		public bool AddApp(string app, string[] vals) {
			if (vals == null) {
				return false;
			}
			// A null app means a new row; any other value, including an empty string, means an
			// update.
			bool newrow = (app == null);
			
			//rattle off a line of row information to a data row and add
			//it to the existing table
			try {
				if (newrow) {
					//create new row  and append to table
					XMLDatasetWorker.AddRowToTable(vals,Members.DTInstApps);
				} else {
					if (String.IsNullOrEmpty(app)) {
						ErrorForTB("Enter a name and retry");
						return false;
					}
					//get the row object in the table
					DataRow dr = XMLDatasetWorker.getRowForKeyValue(Members.DTInstApps,(string)htCurrentApp[Members.KeyInstapp]);
					if (dr == null) {
						ErrorForTB("No row exists for " + app);
						return false;
					}

					// Columns are written from 0 in order, so vals must not be longer than the
					// table has columns, or the indexer throws.
					for (int i=0; i<vals.Length;i++) {
						dr[i] = vals[i];
					}
				}
				//Now write out the table
				return this.SaveList();
			}
			catch (Exception e) {
				ErrorForTB(e.Message);
				return false;
			}
		}
		
				
		//Search the table for an application at the given path and 
		//load the corresponding combobox item (and load that row up to
		//the current app hashtable)
		//It searches in column [2] where the exec path is stored
		public bool SetAppFromPath(string path) {
			if (path == null) {
				return false;
			}
			
			try {
				//use the path column for lookup
				DataRow dr = XMLDatasetWorker.GetRowForNonKeyValue(Members.DTInstApps,path,Members.ColsInstApps[2]);
				if (dr == null) {
					this.ErrorForCB("The specified Application was not found\n" + path);
					return false;
				}
				//load the row for this app from the table, since the
				//SelectedIndexChanged eventhandler doesn't run when this
				//app is already selected
				this.RowToCurrentApp(dr);
				//we actually save the executable
				this.SetSelected((string)dr[0]);
				
				return true;
			}
			catch (Exception) {
				SimpleDialog.ShowErrorDlg("Error finding application from the given path","Error");
				return false;
			}
		}
		
		//If something got deleted, remove it from the XML
		//doc so next time the whole app doesn't get deleted!
		internal bool DeleteSelected() {
			string app = (string)htCurrentApp[Members.KeyInstapp];
			string msg = String.Format("Really delete {0} from the List of Installed Applications? ",app);
			
			if (SimpleDialog.ShowConfirmDlg(msg,"Confirm Delete Action") != DialogResult.OK) {
				return false;
			}
			
			try {
				// Keeps at least one installed application, so the list never ends up empty.
				if (Members.DTInstApps.Rows.Count == 1) {
					SimpleDialog.ShowErrorDlg("You cannot delete the last item in the list!","Prohibited");
					return false;
				}
				
				if (XMLDatasetWorker.RemoveRow(Members.DTInstApps,app)) {
					XMLDatasetWorker.writeDataSetToXML(Members.InstAppListFile,Members.DSInstApps);
					// Reloading selects the first item, which fires the change handler and sends a
					// new selection event.
					this.LoadList();
					return true;
				}
				SimpleDialog.ShowErrorDlg("Could not remove row from table.","Error!");
				return false;
			}
			catch (Exception e) {
				SimpleDialog.ShowErrorDlg(e.Message,"Error!");
				return false;
			}
		}
		
		//Open the profile directory for the current app
		public void OpenProfDir() {
			// htCurrentApp is created in the constructor, so this check only matters if the field
			// is replaced; an empty table still passes it.
			if (htCurrentApp == null) {
				SimpleDialog.ShowErrorDlg("No current app","error opening profile");
				return;
			}
			
			try {
				string profpath = (string)htCurrentApp[Members.ColsInstApps[3]];
				Process p = new Process();
				p.StartInfo.FileName = "explorer.exe";
				// The path is quoted so that folders with spaces reach explorer as one argument.
				p.StartInfo.Arguments = "\"" + profpath + "\"";
				p.Start();
			}
			catch (Exception e) {
				MessageBox.Show(e.Message,"Error Launching Selected App");
			}
		}

		#region callbacks
		private void CBoxCtrlSelectedIndexChanged(object sender, EventArgs e)
		{
			// Runs after every reload, as Populate selects index 0; the item is null only if the
			// index becomes -1.
			string appname = cBoxCtrl.SelectedItem.ToString();
			this.setCurrentApp(appname);
			this.NotifyChange();
		}
		
		private void NotifyChange() {
			if (OnAppSelectionChanged != null) {
				// The event gets the live table, not a copy from GetCurrentApp, so handlers see
				// later changes to it.
				AppSelectedEvent asei = new AppSelectedEvent(this.htCurrentApp);
				this.OnAppSelectionChanged(this,asei);
			}
		}
		#endregion 

		
		void InstalledAppsControlLoad(object sender, EventArgs e)
		{
			this.LoadList();
		}
	}
}
