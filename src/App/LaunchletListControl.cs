using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using FireLauncher.DataMembers;
using FireLauncher.Workers;
using FireLauncher.AppEvents;


namespace FireLauncher.App
{
	/// <summary>
	/// This control lets us see saved Launchlets and run or delete them
	/// </summary>
	public class LaunchletListControl : System.Windows.Forms.UserControl
	{

		#region Events and Delegates  
		
		public event LauncherlistSaved OnLaunchletListSaved;
		public delegate void LauncherlistSaved(object sender, LaunchletListSavedEvent lse);
		#endregion		
		
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ColumnHeader lCmd;
		private System.Windows.Forms.ColumnHeader lName;
		private System.Windows.Forms.ListView lViewLaunchlets;
		private string currentCommand;
		public string CurrentCommand {
			get {
				return currentCommand;
			}
			set {
				currentCommand = value;
			}
		}
		
		private string currentName;
		public string CurrentName {
			get {
				return currentName;
			}
			set {
				currentName = value;
			}
		}
		
		private ToolTip tTip;
		
		//--------------------------------------------------------
		// Constructor 
		//--------------------------------------------------------
		

		public LaunchletListControl()
		{
			InitializeComponent();
			tTip = new ToolTip();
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
			this.lViewLaunchlets = new System.Windows.Forms.ListView();
			this.lName = new System.Windows.Forms.ColumnHeader();
			this.lCmd = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// lViewLaunchlets
			// 
			this.lViewLaunchlets.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			        | System.Windows.Forms.AnchorStyles.Left) 
			        | System.Windows.Forms.AnchorStyles.Right)));
			this.lViewLaunchlets.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			        this.lName,
			        this.lCmd});
			this.lViewLaunchlets.FullRowSelect = true;
			this.lViewLaunchlets.GridLines = true;
			this.lViewLaunchlets.HideSelection = false;
			this.lViewLaunchlets.Location = new System.Drawing.Point(8, 8);
			this.lViewLaunchlets.MultiSelect = false;
			this.lViewLaunchlets.Name = "lViewLaunchlets";
			this.lViewLaunchlets.Size = new System.Drawing.Size(150, 303);
			this.lViewLaunchlets.TabIndex = 0;
			this.lViewLaunchlets.UseCompatibleStateImageBehavior = false;
			this.lViewLaunchlets.View = System.Windows.Forms.View.Details;
			this.lViewLaunchlets.SelectedIndexChanged += new System.EventHandler(this.LViewLaunchletsSelectedIndexChanged);
			this.lViewLaunchlets.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.LViewLaunchletsItemSelectionChanged);
			// 
			// lName
			// 
			this.lName.Text = "Name";
			this.lName.Width = 154;
			// 
			// lCmd
			// 
			this.lCmd.Text = "Command Line";
			this.lCmd.Width = 168;
			// 
			// LaunchletListControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lViewLaunchlets);
			this.Name = "LaunchletListControl";
			this.Size = new System.Drawing.Size(165, 322);
			this.Load += new System.EventHandler(this.LaunchletListControlLoad);
			this.ResumeLayout(false);
		}
		
		
		//--------------------------------------------------------
		// LoadList to populate the initial list
		//--------------------------------------------------------
		public void LoadList() {
			// Clears the selection state first, so after a reload nothing counts as selected until
			// the user picks a row again, and DeleteSelected will ask for a selection.
			lViewLaunchlets.Items.Clear();
			this.CurrentCommand = null;
			this.currentName = null;
			try {
				this.lViewLaunchlets.Cursor = Cursors.WaitCursor;
				//get the datatable from the other class
				if (Members.DTLaunchlets == null) {
					return;
				}
				ListViewItem lv;
				string name;
				foreach (DataRow dr in Members.DTLaunchlets.Rows) {
					// The name is read by the key column and the command by
					// Members.ColsLaunchlets[1], so both must match the table's schema or the cast
					// or lookup throws into the catch below.
					name = (string)dr[Members.KeyLaunchlet];
					lv = lViewLaunchlets.Items.Add(name);
					// Setting the item Name to the launchlet name lets items be looked up by key
					// in the Items collection.
					lv.Name = name;
					lv.SubItems.Add((string)dr[Members.ColsLaunchlets[1]]);
				}
			}
			catch (Exception e) {
				MessageBox.Show("Error loading Launchlet list" + e.Message + e.StackTrace,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			finally {
				this.lViewLaunchlets.Cursor = Cursors.Default;
			}
			
			
		}
		/// <summary>
		/// DeleteSelected deletes a Launchlet from the list
		/// </summary>
		public bool DeleteSelected() {
			// currentName is only set by the selection handler, so null here means no row is
			// selected.
			if (this.currentName == null) {
				AppDialogs.SimpleDialog.ShowErrorDlg("Please first select the item you want to delete.","No Item Selected");
				return false;
			} 
			string msg = string.Format("Really delete the Launchlet {0}?",currentName);
			if (MessageBox.Show(msg,"Confirm Delete",MessageBoxButtons.OKCancel,MessageBoxIcon.Question) != DialogResult.OK) {
				return false;
			}
			try {
				// RemoveRow is keyed on the name shown in the first column; the file is rewritten
				// only after the row has gone from the in-memory table.
				if (XMLDatasetWorker.RemoveRow(Members.DTLaunchlets,this.currentName)) {
					XMLDatasetWorker.writeDataSetToXML(Members.LaunchletFile,Members.DSLaunchlets);
					// Reloading clears currentName and CurrentCommand, so a second delete needs a
					// fresh selection.
					this.LoadList();
					this.NotifySave();
					return true;
				} else {
					AppDialogs.SimpleDialog.ShowErrorDlg("Could not write table to file!","Error Writing Data");
					return false;
				}
			}
			catch (Exception e) {
				AppDialogs.SimpleDialog.ShowErrorDlg(e.Message + e.StackTrace,"Error!");
				return false;
			}
			 
		}
		/// <summary>
		/// Add a new Launchlet
		/// </summary>
		public bool AddLaunchlet(string name, string cmd) {
			bool newrow = false;
			if (cmd == null || name == null) {
				AppDialogs.SimpleDialog.ShowErrorDlg("Null argument","Error!");
				return false;
			}
			try {
				// Names are the key: a name that already exists becomes an overwrite after
				// confirmation, never a second row.
				DataRow dr = XMLDatasetWorker.getRowForKeyValue(Members.DTLaunchlets,name);
				//if (dr == null) then this is a new Launchlet not already existing
				if (dr == null) {
					dr = Members.DTLaunchlets.NewRow();
					newrow = true;
				}
				else   {//row already exists, replace?
					if (AppDialogs.SimpleDialog.ShowConfirmDlg("Replace Existing Launchlet " + name + "?","Confirm Overwrite") != DialogResult.OK) {
						return false;
					}//user says no
				}
				// Columns are written by position: 0 is the name, 1 is the command line.
				dr[0] = name;
				dr[1] = cmd;
				if (newrow) {
					// Only a row made by NewRow is added; an existing row is already in the table
					// and adding it again would throw.
					Members.DTLaunchlets.Rows.Add(dr);
				}
				// The whole launchlet dataset is saved on each add, so the file always matches the
				// table in memory.
				XMLDatasetWorker.writeDataSetToXML(Members.LaunchletFile,Members.DSLaunchlets);
				this.LoadList();
				this.NotifySave();
	
				return true;
			}
			catch (Exception e) {
				AppDialogs.SimpleDialog.ShowErrorDlg(e.Message + e.StackTrace,"Error!");
				return false;
			}
		}
		
		
		//-------------------------------------------------------------
		// This is called when the SELECTED index changed.
		// Not clicked, but actual changed
		//-------------------------------------------------------------
		void LViewLaunchletsSelectedIndexChanged(object sender, EventArgs e)
		{
		}
		
		
		//------------------------------------------------------------
		// This is called if an item in the list changes, like if its
		// selected or deselected
		//------------------------------------------------------------
		void LViewLaunchletsItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
		{
			try {
				if(e.IsSelected) {
					// SubItems[0] is the item text (the name) and SubItems[1] the command column
					// filled in LoadList.
					this.currentName = e.Item.SubItems[0].Text;
					this.CurrentCommand = e.Item.SubItems[1].Text;
					this.tTip.SetToolTip(this.lViewLaunchlets,this.CurrentCommand);
				} else {
					// Deselection events also arrive when the selection moves to another row, so
					// the state is cleared here and then set again by the following selected
					// event.
					this.currentName = null;
					this.CurrentCommand = null;
					this.tTip.SetToolTip(this.lViewLaunchlets,"Nothing selected");
				}
			}
			catch (Exception ex) {
				MessageBox.Show("Error selecting Launchlet" + ex.Message + ex.StackTrace,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		
		
		//-------------------------------------------------------------
		// Notify the container, MainForm, that a change has been made
		// to the List
		//-------------------------------------------------------------
		void NotifySave() {
			// The null check avoids calling an event that has no subscribers.
			if (OnLaunchletListSaved != null) {
				LaunchletListSavedEvent lse = new LaunchletListSavedEvent();
				this.OnLaunchletListSaved(this,lse);
			}
		}
		
		
		
		void LaunchletListControlLoad(object sender, EventArgs e)
		{
		}
	}
}
