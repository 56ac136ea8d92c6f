/*
 * Main window for building and managing launchlets, which are saved command lines that start an
 * installed application. Choosing an application in installedAppsControl1 raises an event.
 * AppSelChanged keeps that row in htCurrentApp and fills the profile and command controls from it.
 * The Launch button starts the built command line, and Save stores it under a name in the
 * launchlet list. EditLaunchlet loads a saved launchlet back into the editors and records its name
 * in CurrentL, which Save and Delete consult. Main allows a single instance, runs AppPreparator,
 * and only then shows the form.
 */
#region Using directives

using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using FireLauncher.AppDialogs;
using FireLauncher.AppEvents;
using FireLauncher.DataMembers;
using FireLauncher.Workers;

#endregion

namespace FireLauncher.App
{
	public class ApplicationForm : Form
	{
		private const string titleString = "Create And Edit Launchlets";

		private System.Windows.Forms.ToolStripMenuItem progAboutToolStripMenuItem;
		private ToolStripMenuItem MIMenuShort;
		private ToolStripMenuItem MIDeeskShort;
		private ToolStripMenuItem MIShortcut;
		private ToolStripMenuItem MIDiscover;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripMenuItem MIEditL;
		private ToolStripMenuItem MIEditApp;
		private ToolStripMenuItem MIAbout;
		private ToolStripMenuItem MIHelpItem;
		private ToolStripMenuItem MIRestart;
		private ToolStripMenuItem MIExit;
		private ToolStripMenuItem MIHelp;
		private ToolStripMenuItem MITools;
		private ToolStripMenuItem MIFile;
		private MenuStrip menStripMain;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripMenuItem MIProf;
		private ToolStripMenuItem MIAppDiscover;
		private GroupBox gBoxLeftContainer;
		private ToolStripMenuItem MISave;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem MILaunchit;
		private ToolStripMenuItem MILEdit;
		private ToolStripMenuItem MILDelete;
		private ToolStripStatusLabel lStatusLabel1;
		private StatusStrip statusStripAppStatus;
		private ToolStripMenuItem MIEditApps;
		private ContextMenuStrip cMenuEditApp;
		private ContextMenuStrip cMenuEditL;
		private Button bLaunch;
		private Button bLaunchers;
		private Button bInstApp;
		private GroupBox gBoxInstApps;
		private InstalledAppsControl installedAppsControl1;
		private ProfileListControl profileListControl1;
		private CommandListControl commandListControl1;
		private GroupBox gBoxCommands ; 
		private LaunchletListControl launchletListControl1;
		private GroupBox gBoxLaunchlet ;

		// keep the hashtable of the current App
		private Hashtable htCurrentApp = null;
		
		// store name of the Launchlet in editor
		private string CurrentL = null;
		
		// status display 
		private string status ; 
		/// <summary>
		/// Setting the status also writes it to the status-bar label, so the label always shows the
		/// last value set here.
		/// </summary>
		private string Status
		{
			set{ 
				status = value ; 
				lStatusLabel1.Text = status ; 
			}
			
			get{ return status ; }
		}
				
		public ApplicationForm()
		{
			// The child controls exist only after InitializeComponent, so the event subscription
			// below has to come after it.
			InitializeComponent();

			this.Text = Members.ApplicationTitle + titleString ; 

			// setup the event handlers..
			installedAppsControl1.OnAppSelectionChanged += AppSelChanged ; 

		}// .. constructor
		
		#region Private Methods
		/// <summary>
		/// Opens the matching context menu just under the clicked button. The y offset is
		/// bLaunchers.Height (23) for both buttons because both are the same height. An already
		/// visible menu is not reopened.
		/// </summary>
		private void ShowButtonMenu(object sender){
			
			if(sender == null) return ; 
				
			if(sender.Equals (bInstApp)){
				if(cMenuEditApp.Visible) return ; 
				
				cMenuEditApp.Show (bInstApp,new Point(10,bLaunchers.Height)) ; 
				return ; 
			}
			if(sender.Equals(bLaunchers)){
				if( cMenuEditL.Visible ) return ; 
				
				cMenuEditL.Show (bLaunchers,new Point(10,bLaunchers.Height)) ; 
			}
		}//.. ShowButtonMenu()

		/// <summary>
		/// Builds the argument string from the selected commands. If it ends in "-P", the selected
		/// profile is appended in quotes so a name with spaces stays one argument. For example,
		/// "-P" with profile work gives -P "work".
		/// </summary>
		private string getLaunchline(){
			string launchline = commandListControl1.FetchCommandLine() ; 
			
			if(launchline.EndsWith ("-P")){
				launchline += " \"" + profileListControl1.GetSelected() +"\"" ; 
			}
			return launchline ; 
		}// .. getLaunchline()

		// Launch the selected Application..
		// mode 0: from Launcher Mode and 1: from Lauchlet mode... 
		private void LaunchApp(int mode){
			
			// With no application selected the hashtable is null or empty, and launching from the
			// editor does nothing; a launchlet carries its own executable.
			if(mode == 0 && (htCurrentApp == null || htCurrentApp.Keys.Count <=0 )) 
				return ;

			// Mode 0 takes the executable from column 2 of the selected application row and the
			// arguments from the editor. Mode 1 takes both from the parsed launchlet. Any other
			// mode, or mode 1 with nothing selected, returns without starting anything.
			try{
				string appPath , arguments;
				string curL = launchletListControl1.CurrentCommand;
				
				if( mode == 0 ){ 
					// Find App path
					appPath = (string)htCurrentApp[Members.ColsInstApps[2]];
					//	we have executable path..
					//... build args 
					arguments = getLaunchline();
				}else if( mode == 1 && curL != null ){
					// in Launchlet mode..
					string [] actionline = StringWorker.ParseLaunchlet(curL);
					if(actionline == null) return ; 
					
					appPath = actionline[(int)StringWorker.LaunchLetProps.AppPath];
					arguments = actionline[(int)StringWorker.LaunchLetProps.CommandArgs];
				}else return ;
				Process launchProc = new Process();
				launchProc.StartInfo.FileName = appPath;
				launchProc.StartInfo.Arguments = arguments ;
				
				launchProc.Start();
			
				
			}catch(Exception excep){
				// A failure to start the process, such as a bad path, is reported in a dialog
				// rather than ending the application.
				SimpleDialog.ShowErrorDlg("There was an Exception" , "Error Launching Selected App", excep);
			}
		}// .. LaunchApp()
		
		/// <summary>
		/// Stores the selected application's row for LaunchApp and MILSaveClick. Column 3 gives the
		/// profile directory and column 1 feeds the command list.
		/// </summary>
		private void AppSelChanged(object sender , AppSelectedEvent appinfo){
			
			htCurrentApp = appinfo.HTAppData ;
			
			string profdir = (string)htCurrentApp[Members.ColsInstApps[3]];
			string exepath = (string)htCurrentApp[Members.ColsInstApps[1]];
			
			profileListControl1.LoadProfList(profdir);
			commandListControl1.PopulateList ( exepath );
			
		}// .. AppSelChanged()
		
		#endregion 
		
		#region Event Handlers
		/// <summary>
		/// Both lists are loaded before the status is set to Ready and the window is brought to the
		/// front.
		/// </summary>
		void ApplicationFormLoad(object sender, System.EventArgs e){
			installedAppsControl1.LoadList ();
			launchletListControl1.LoadList ();
			
			// wait until launchlets are displayed..
			Thread.Sleep( 500 );
			
			this.Status = "Ready";
			this.Activate();
			
		}// .. ApplicationFormLoad()
		
		void BInstAppClick(object sender, System.EventArgs e){
			ShowButtonMenu( sender );
		}//.. BInstAppClick()

		void BLaunchersClick(object sender, System.EventArgs e)
		{
			ShowButtonMenu( sender );
		}//.. BLaunchersClick()
		
		
		#region Menu Actions 


		void MIEditAppClick(object sender, System.EventArgs e){
			AppEditorForm appEditor = new AppEditorForm ();
			
			this.Status = "Editing Application List" ; 
			
			// The editor is modal, so the list is reloaded only after it closes.
			appEditor.ShowDialog();

			// after.. reload the list incase something changed
			this.Status = ""; 
			installedAppsControl1.LoadList();
		}//.. MIEditAppClick()

		void MIDelAppClick(object sender, System.EventArgs e){
			
			if(SimpleDialog.ShowConfirmDlg("Really delete the selected App from list?", "Confirm Removal") ==
			   DialogResult.OK 
			   ) 
				installedAppsControl1.DeleteSelected ();
			 
		}//.. MIDelAppClick()

		void MILEditClick(object sender, System.EventArgs e)
		{
            EditLaunchlet( sender, e );
		}//.. MILEditClick()
		
		/// returns true if OK is chosen
		private bool ConfirmNextAction(string mesg, string title){
			
			return SimpleDialog.ShowConfirmDlg( mesg , title ) == DialogResult.OK ; 
			
			
		}// .. ConfirmNextAction()
		
		/// <summary>
		/// Loads the selected launchlet into the editors. CurrentL is cleared before parsing, so a
		/// parse failure or an unknown application leaves no launchlet marked as being edited. The
		/// application must be found in the installed list before the profile and commands are
		/// restored. CurrentL is set only at the end, once everything has loaded.
		/// </summary>
		private void EditLaunchlet(object sender, EventArgs e){
			
			string currentl = launchletListControl1.CurrentCommand;
			
			if(currentl == null ){
				
				MessageBox.Show("Please first select the Launchlet you want to edit", 
				                "No Launchlet Selected!" , 
				                MessageBoxButtons.OK , 
				                MessageBoxIcon.Warning);
				return ;
			}
			// A launchlet already in the editor may hold changes, so the user must confirm before
			// it is replaced.
			if(CurrentL != null){
				if(!ConfirmNextAction("Discard unsaved changes to [" + CurrentL +"]?" , "Discard current?"))
					return ;
			}
			
			CurrentL = null ; 
			
			string [] actionline = StringWorker.ParseLaunchlet(currentl);
			
			if(actionline == null ){
				SimpleDialog.ShowErrorDlg("Unable to parse Launchlet. There may be errors in selected Launchlet." , 
				                          "Error parsing Launchlet");
				return ; 
			}

			string appPath = actionline [(int)StringWorker.LaunchLetProps.AppPath];
			string commandLine = actionline [(int)StringWorker.LaunchLetProps.CommandLine];
			string profPath = actionline [(int)StringWorker.LaunchLetProps.ProfilePath];
			string cmdArgs = actionline [(int)StringWorker.LaunchLetProps.CommandArgs];
			
			// A launchlet whose executable is not in the application list cannot be edited,
			// because its commands are defined by that application.
			if(!installedAppsControl1.SetAppFromPath ( appPath )){
				string msg = string.Format ("Cannot Edit This Lauchlet!\n" + 
				                            "The specified application \n" + 
				                            "\t\"{0}\"\n"+
				                            " was not found in List!" , 
				                            appPath );
				SimpleDialog.ShowErrorDlg ( msg , "Error Loading Launchlet");
				
				return ; 
			}
			
			profileListControl1.SetSelected ( profPath );
			commandListControl1.LoadFromCommandLine( commandLine , cmdArgs , profPath);
			CurrentL = launchletListControl1.CurrentName ; 
			
			this.Status = "Editing Launchlet: " + CurrentL ; 
		}//.. EditLaunchlet()

		void MILDeleteClick(object sender, System.EventArgs e)
		{
			// The name is captured before the delete, so the comparison below checks the entry
			// that was removed.
			string currentl = launchletListControl1.CurrentName;
			bool deleted = launchletListControl1.DeleteSelected();
			
			if( deleted && 0 == String.Compare ( CurrentL , currentl)){
				// we've deleted the launchlet in the editor..
				this.CurrentL = null ; 
				this.Status = "";
			}//.. if current Launchlet..
			
		}//.. MILDeleteClick()

		void BLaunchClick(object sender, System.EventArgs e){
			LaunchApp ( 0 ) ; // Launch from plain Launcher Mode..
		}
		
		/// <summary>
		/// When a launchlet is being edited, answering yes to Overwrite reuses its name. Answering
		/// no asks whether to save as new, and declining that cancels the save. With no name yet,
		/// the user is prompted, and an empty or cancelled name stops the save.
		/// </summary>
		void MILSaveClick(object sender, EventArgs e)
		{
			string appPath , launchline, name=null;
			
			// With no application selected there is no executable to save.
			if(htCurrentApp == null || htCurrentApp.Keys.Count <=0 ) 
				return ;
			appPath = (string)htCurrentApp[Members.ColsInstApps[2]];
			launchline = getLaunchline();
			
			if(this.CurrentL != null){
				
				bool isSaveNew = false ; 
				// prompt for overwriting..
				if(!ConfirmNextAction("Overwrite Laucnhlet " + this.CurrentL + "?","")){
					// prompt for Saving as a new Launchlet
					isSaveNew = ConfirmNextAction("Save as a new Launchlet?","");
					
					if(!isSaveNew) return ; 
				}
				
				name = isSaveNew ? null : this.CurrentL ; 
			}
			if(name == null){
				name = TextPropmpt.ShowTxtDialog("Enter a name for new Launchlet");
					
				if( String.IsNullOrEmpty( name )) return ; 
			}
			
			// The stored command is the executable path, a space, then the arguments. For example,
			// C:\app.exe with -P "work" is stored as C:\app.exe -P "work".
			launchletListControl1.AddLaunchlet(name , appPath + " " + launchline );	
			
			this.Status = "";
		}// .. MILSaveClick()

		void MIAppDiscoverClick(object sender, System.EventArgs e){
			DiscoverApps ( sender , e );
		}//.. MIAppDiscoverClick()
		
		/// <summary>
		/// The alert appears whenever the dialog closes with anything other than OK.
		/// </summary>
		private void DiscoverApps(object sender, System.EventArgs e){
			
			AppDiscoveryDlg discoverDlg = new AppDiscoveryDlg ();
			
			if( discoverDlg.ShowDialog() != DialogResult.OK ){
				// force user restart, incase user changed the app list...
				SimpleDialog.ShowAlertDlg("Please restart the application if"+
				                          " you have made any changes.");
				
			}
			discoverDlg.Close();
		}//.. DiscoverApps()

		void MIProfClick(object sender, System.EventArgs e){
			installedAppsControl1.OpenProfDir () ; 
		}//.. MIProfClick()

		void MIEditLClick(object sender, System.EventArgs e){
			EditLaunchlet ( sender , e );
		}
		
		void MIDiscoverClick(object sender, System.EventArgs e){
			DiscoverApps ( sender , e );
		}
			
		void MIExitClick(object sender, System.EventArgs e){
			
			if(FireLauncher.AppDialogs.SimpleDialog.ShowConfirmDlg("Really Exit?" , "Confirm Exit") == DialogResult.OK )
				Application.Exit ();
			
		}//.. MIExitClick()
		
		void MIRestartClick(object sender, System.EventArgs e){
			if( SimpleDialog.ShowConfirmDlg( "Restart Application?" , "Confirm Restart") 
			    == DialogResult.OK ){
				Application.Restart ()	;
			}
		}//.. MIRestartClick()
		
		void MIHelpItemClick(object sender, EventArgs e){
			HelpWorker.LaunchHelp (0) ; 
		}
		#endregion
		
		#endregion
		
		/// <summary>
		/// Startup order matters here. The single-instance check comes first, then the visual-style
		/// setup, then AppPreparator; the form is created only if preparation succeeds.
		/// </summary>
		[STAThread]
		public static void Main(string[] args)
		{
			if (!CheckMultiInstance ()) {
				MessageBox.Show ("Application is already running!", "Already Running!");
				Application.ExitThread ();
				return;
			}
			
			// setup default app env.
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			
			// prepare for the mainform load...
			AppPreparator prepbot = new AppPreparator () ; 
			bool success = prepbot.prepareApp () ; 
			
			if(!success){
				// Early exit...
				Application.Exit() ; 
				return ; 
				
			}
			
			ApplicationForm appform = new ApplicationForm();
			
			Application.EnableVisualStyles();
			Application.Run( appform );
			
		}//.. Main()

		/// <summary>
		/// Counts processes that share this process's name, so it returns true only when this is
		/// the sole one. If the processes cannot be listed, it returns true and startup continues.
		/// </summary>
		private static bool CheckMultiInstance () {
			try {
				Process curprocess = Process.GetCurrentProcess ();
				string currentname = curprocess.ProcessName;
				
				Process[] processlist = Process.GetProcessesByName (currentname);
				
				return processlist.Length == 1;
			} catch {
				return true ; // let this one go thru...
			}
		}//.. CheckMultiInstance()
		
		void MenStripMainItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
		}
		private void ShowAboutDlg()
		{
			AboutDialog about = new AboutDialog();
			
			about.ShowDialog ();
			about.Close();
		}
		void MIAboutClick(object sender, EventArgs e)
		{
			ShowAboutDlg () ; 
		}
		
		
		// Context Menu Events.....
		void MILaunchitClick(object sender, System.EventArgs e){
			LaunchApp(1) ; // Launch from Launchlet Mode
		}
		/// <summary>
		/// The menu is refreshed each time it opens, so its items match the launchlet selected at
		/// that moment.
		/// </summary>
		void CMenuEditLOpening(object sender, System.ComponentModel.CancelEventArgs e){
			ToggleMenu() ; 
		}
		// and enable the menu
		private void ToggleMenu(){
			// ony if the  Launchlet is selected...
			bool EnableMenu = ( launchletListControl1.CurrentCommand != null ) ; 
			
			MILDelete.Enabled = EnableMenu;
			MILEdit.Enabled = EnableMenu;
			MILaunchit.Enabled = EnableMenu;
			
			MIEditL.Enabled = EnableMenu;
			MIShortcut.Enabled = EnableMenu;
		}
		
		void MIDeskShortClick(object sender, EventArgs e)
		{
			CreateShortCut (0) ; 
		}
		
		// create a shortcut for the current Launchlet...
		private void CreateShortCut(int mode){
			
			try{
				// Both the name and the command are needed, so the method returns quietly if
				// either is missing.
				if(launchletListControl1.CurrentName == null || launchletListControl1.CurrentCommand == null) return ;
				
				string [] actionline = StringWorker.ParseLaunchlet(launchletListControl1.CurrentCommand);
				
				if(actionline == null ){
					SimpleDialog.ShowErrorDlg("Unable to parse Launchlet. There may be errors in selected Launchlet." , 
					                          "Error parsing Launchlet");
					return ; 
				}
				
				string appPath = actionline [(int)StringWorker.LaunchLetProps.AppPath];
				string cmdArgs = actionline [(int)StringWorker.LaunchLetProps.CommandArgs];
				
				
				HelpWorker.CreateShellShortCut( 
				                              	launchletListControl1.CurrentName , 
				                                appPath ,
				                                cmdArgs,
				                                mode
				                              	);
			}catch(Exception excep){
				SimpleDialog.ShowErrorDlg("There was an Exception" , "Error Creating Shortcut", excep);
			}			
		}// .. CreateShortCut()
		void MIToolsDropDownOpening(object sender, EventArgs e)
		{
			ToggleMenu ()	 ; 
		}
		void MIShortcutClick(object sender, EventArgs e)
		{
		}
		void MIDeeskShortClick(object sender, EventArgs e)
		{
			this.CreateShortCut ( 0 ) ; 
		}
		void MIMenuShortClick(object sender, EventArgs e)
		{
			this.CreateShortCut ( 1 ) ; 
		}
		void ApplicationFormFormClosing(object sender, FormClosingEventArgs e)
		{
		}
		void MIToolsClick(object sender, EventArgs e)
		{
		}
		void ProgAboutToolStripMenuItemClick(object sender, EventArgs e)
		{
			// Shows the product name and version reported by Application.
			MessageBox.Show(Application.ProductName+ ", Version:"  +  Application.ProductVersion );
		}
		
		
		#region  Destroy application
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The component container is disposed only on an explicit Dispose, not from a
			// finalizer.
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Container created in InitializeComponent. Both context menus are created with it, so
		/// disposing it disposes them as well.
		/// </summary>
		private System.ComponentModel.IContainer components;
		#endregion
		
		/// <summary>
		/// Creates every control and menu, nests them in their group boxes, and wires their events,
		/// including Load and the context menu Opening handlers. Layout is suspended while this
		/// runs and resumed at the end, so the form is laid out once.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ApplicationForm));
			this.gBoxLaunchlet = new System.Windows.Forms.GroupBox();
			this.bLaunchers = new System.Windows.Forms.Button();
			this.cMenuEditL = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.MILEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.MISave = new System.Windows.Forms.ToolStripMenuItem();
			this.MILDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.MILaunchit = new System.Windows.Forms.ToolStripMenuItem();
			this.launchletListControl1 = new FireLauncher.App.LaunchletListControl();
			this.installedAppsControl1 = new FireLauncher.App.InstalledAppsControl();
			this.gBoxCommands = new System.Windows.Forms.GroupBox();
			this.commandListControl1 = new FireLauncher.App.CommandListControl();
			this.bLaunch = new System.Windows.Forms.Button();
			this.profileListControl1 = new FireLauncher.App.ProfileListControl();
			this.gBoxInstApps = new System.Windows.Forms.GroupBox();
			this.bInstApp = new System.Windows.Forms.Button();
			this.cMenuEditApp = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.MIEditApps = new System.Windows.Forms.ToolStripMenuItem();
			this.MIProf = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.MIAppDiscover = new System.Windows.Forms.ToolStripMenuItem();
			this.statusStripAppStatus = new System.Windows.Forms.StatusStrip();
			this.lStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.gBoxLeftContainer = new System.Windows.Forms.GroupBox();
			this.menStripMain = new System.Windows.Forms.MenuStrip();
			this.MIFile = new System.Windows.Forms.ToolStripMenuItem();
			this.MIExit = new System.Windows.Forms.ToolStripMenuItem();
			this.MIRestart = new System.Windows.Forms.ToolStripMenuItem();
			this.MITools = new System.Windows.Forms.ToolStripMenuItem();
			this.MIEditApp = new System.Windows.Forms.ToolStripMenuItem();
			this.MIEditL = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.MIDiscover = new System.Windows.Forms.ToolStripMenuItem();
			this.MIShortcut = new System.Windows.Forms.ToolStripMenuItem();
			this.MIDeeskShort = new System.Windows.Forms.ToolStripMenuItem();
			this.MIMenuShort = new System.Windows.Forms.ToolStripMenuItem();
			this.MIHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.MIHelpItem = new System.Windows.Forms.ToolStripMenuItem();
			this.MIAbout = new System.Windows.Forms.ToolStripMenuItem();
			this.progAboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gBoxLaunchlet.SuspendLayout();
			this.cMenuEditL.SuspendLayout();
			this.gBoxCommands.SuspendLayout();
			this.gBoxInstApps.SuspendLayout();
			this.cMenuEditApp.SuspendLayout();
			this.statusStripAppStatus.SuspendLayout();
			this.gBoxLeftContainer.SuspendLayout();
			this.menStripMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// gBoxLaunchlet
			// 
			this.gBoxLaunchlet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
									| System.Windows.Forms.AnchorStyles.Right)));
			this.gBoxLaunchlet.Controls.Add(this.bLaunchers);
			this.gBoxLaunchlet.Controls.Add(this.launchletListControl1);
			this.gBoxLaunchlet.Location = new System.Drawing.Point(536, 24);
			this.gBoxLaunchlet.MinimumSize = new System.Drawing.Size(200, 440);
			this.gBoxLaunchlet.Name = "gBoxLaunchlet";
			this.gBoxLaunchlet.Size = new System.Drawing.Size(200, 440);
			this.gBoxLaunchlet.TabIndex = 1;
			this.gBoxLaunchlet.TabStop = false;
			this.gBoxLaunchlet.Text = "Your Launchlets";
			// 
			// bLaunchers
			// 
			this.bLaunchers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.bLaunchers.ContextMenuStrip = this.cMenuEditL;
			this.bLaunchers.Location = new System.Drawing.Point(64, 408);
			this.bLaunchers.Name = "bLaunchers";
			this.bLaunchers.Size = new System.Drawing.Size(75, 23);
			this.bLaunchers.TabIndex = 1;
			this.bLaunchers.Text = "Edit?";
			this.bLaunchers.UseVisualStyleBackColor = true;
			this.bLaunchers.Click += new System.EventHandler(this.BLaunchersClick);
			// 
			// cMenuEditL
			// 
			this.cMenuEditL.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.MILEdit,
			this.MISave,
			this.MILDelete,
			this.toolStripSeparator1,
			this.MILaunchit});
			this.cMenuEditL.Name = "cMenuEditMenu";
			this.cMenuEditL.Size = new System.Drawing.Size(164, 98);
			this.cMenuEditL.Opening += new System.ComponentModel.CancelEventHandler(this.CMenuEditLOpening);
			// 
			// MILEdit
			// 
			this.MILEdit.Name = "MILEdit";
			this.MILEdit.Size = new System.Drawing.Size(163, 22);
			this.MILEdit.Text = "&Edit Selectled";
			this.MILEdit.Click += new System.EventHandler(this.MILEditClick);
			// 
			// MISave
			// 
			this.MISave.Name = "MISave";
			this.MISave.Size = new System.Drawing.Size(163, 22);
			this.MISave.Text = "&Save Launchlet";
			this.MISave.Click += new System.EventHandler(this.MILSaveClick);
			// 
			// MILDelete
			// 
			this.MILDelete.Name = "MILDelete";
			this.MILDelete.Size = new System.Drawing.Size(163, 22);
			this.MILDelete.Text = "&Delete Selected";
			this.MILDelete.Click += new System.EventHandler(this.MILDeleteClick);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(160, 6);
			// 
			// MILaunchit
			// 
			this.MILaunchit.Name = "MILaunchit";
			this.MILaunchit.Size = new System.Drawing.Size(163, 22);
			this.MILaunchit.Text = "Launch Selected";
			this.MILaunchit.Click += new System.EventHandler(this.MILaunchitClick);
			// 
			// launchletListControl1
			// 
			this.launchletListControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
									| System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
			this.launchletListControl1.CurrentCommand = null;
			this.launchletListControl1.CurrentName = null;
			this.launchletListControl1.Location = new System.Drawing.Point(16, 24);
			this.launchletListControl1.Name = "launchletListControl1";
			this.launchletListControl1.Size = new System.Drawing.Size(176, 376);
			this.launchletListControl1.TabIndex = 0;
			// 
			// installedAppsControl1
			// 
			this.installedAppsControl1.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.installedAppsControl1.Location = new System.Drawing.Point(16, 24);
			this.installedAppsControl1.MinimumSize = new System.Drawing.Size(390, 36);
			this.installedAppsControl1.Name = "installedAppsControl1";
			this.installedAppsControl1.Size = new System.Drawing.Size(390, 36);
			this.installedAppsControl1.TabIndex = 0;
			// 
			// gBoxCommands
			// 
			this.gBoxCommands.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
			this.gBoxCommands.Controls.Add(this.commandListControl1);
			this.gBoxCommands.Location = new System.Drawing.Point(24, 136);
			this.gBoxCommands.MinimumSize = new System.Drawing.Size(472, 272);
			this.gBoxCommands.Name = "gBoxCommands";
			this.gBoxCommands.Size = new System.Drawing.Size(472, 272);
			this.gBoxCommands.TabIndex = 1;
			this.gBoxCommands.TabStop = false;
			this.gBoxCommands.Text = "Supported Commands";
			// 
			// commandListControl1
			// 
			this.commandListControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
									| System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
			this.commandListControl1.Location = new System.Drawing.Point(16, 16);
			this.commandListControl1.Name = "commandListControl1";
			this.commandListControl1.Size = new System.Drawing.Size(440, 248);
			this.commandListControl1.TabIndex = 0;
			// 
			// bLaunch
			// 
			this.bLaunch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
			this.bLaunch.Location = new System.Drawing.Point(176, 409);
			this.bLaunch.Name = "bLaunch";
			this.bLaunch.Size = new System.Drawing.Size(184, 23);
			this.bLaunch.TabIndex = 2;
			this.bLaunch.Text = "Launch";
			this.bLaunch.UseVisualStyleBackColor = true;
			this.bLaunch.Click += new System.EventHandler(this.BLaunchClick);
			// 
			// profileListControl1
			// 
			this.profileListControl1.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.profileListControl1.Location = new System.Drawing.Point(8, 80);
			this.profileListControl1.MinimumSize = new System.Drawing.Size(390, 36);
			this.profileListControl1.Name = "profileListControl1";
			this.profileListControl1.Size = new System.Drawing.Size(396, 36);
			this.profileListControl1.TabIndex = 2;
			// 
			// gBoxInstApps
			// 
			this.gBoxInstApps.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
			this.gBoxInstApps.Controls.Add(this.bInstApp);
			this.gBoxInstApps.Controls.Add(this.installedAppsControl1);
			this.gBoxInstApps.Controls.Add(this.profileListControl1);
			this.gBoxInstApps.Location = new System.Drawing.Point(24, 8);
			this.gBoxInstApps.MinimumSize = new System.Drawing.Size(472, 120);
			this.gBoxInstApps.Name = "gBoxInstApps";
			this.gBoxInstApps.Size = new System.Drawing.Size(472, 120);
			this.gBoxInstApps.TabIndex = 0;
			this.gBoxInstApps.TabStop = false;
			this.gBoxInstApps.Text = "Your Applications";
			// 
			// bInstApp
			// 
			this.bInstApp.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.bInstApp.ContextMenuStrip = this.cMenuEditApp;
			this.bInstApp.Location = new System.Drawing.Point(392, 56);
			this.bInstApp.Name = "bInstApp";
			this.bInstApp.Size = new System.Drawing.Size(75, 23);
			this.bInstApp.TabIndex = 1;
			this.bInstApp.Text = "Edit?";
			this.bInstApp.UseVisualStyleBackColor = true;
			this.bInstApp.Click += new System.EventHandler(this.BInstAppClick);
			// 
			// cMenuEditApp
			// 
			this.cMenuEditApp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.MIEditApps,
			this.MIProf,
			this.toolStripSeparator3,
			this.MIAppDiscover});
			this.cMenuEditApp.Name = "cMenuEditMenu";
			this.cMenuEditApp.Size = new System.Drawing.Size(178, 76);
			// 
			// MIEditApps
			// 
			this.MIEditApps.Name = "MIEditApps";
			this.MIEditApps.Size = new System.Drawing.Size(177, 22);
			this.MIEditApps.Text = "&Edit Applications";
			this.MIEditApps.Click += new System.EventHandler(this.MIEditAppClick);
			// 
			// MIProf
			// 
			this.MIProf.Name = "MIProf";
			this.MIProf.Size = new System.Drawing.Size(177, 22);
			this.MIProf.Text = "Open &Profile Folder";
			this.MIProf.Click += new System.EventHandler(this.MIProfClick);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(174, 6);
			// 
			// MIAppDiscover
			// 
			this.MIAppDiscover.Name = "MIAppDiscover";
			this.MIAppDiscover.Size = new System.Drawing.Size(177, 22);
			this.MIAppDiscover.Text = "Discove&r";
			this.MIAppDiscover.ToolTipText = "Discover Installed Applications";
			this.MIAppDiscover.Click += new System.EventHandler(this.MIAppDiscoverClick);
			// 
			// statusStripAppStatus
			// 
			this.statusStripAppStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.lStatusLabel1});
			this.statusStripAppStatus.Location = new System.Drawing.Point(0, 470);
			this.statusStripAppStatus.Name = "statusStripAppStatus";
			this.statusStripAppStatus.Size = new System.Drawing.Size(734, 22);
			this.statusStripAppStatus.TabIndex = 3;
			this.statusStripAppStatus.Text = "Staus:";
			// 
			// lStatusLabel1
			// 
			this.lStatusLabel1.Name = "lStatusLabel1";
			this.lStatusLabel1.Size = new System.Drawing.Size(38, 17);
			this.lStatusLabel1.Text = "Ready";
			// 
			// gBoxLeftContainer
			// 
			this.gBoxLeftContainer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
									| System.Windows.Forms.AnchorStyles.Left)));
			this.gBoxLeftContainer.Controls.Add(this.bLaunch);
			this.gBoxLeftContainer.Controls.Add(this.gBoxInstApps);
			this.gBoxLeftContainer.Controls.Add(this.gBoxCommands);
			this.gBoxLeftContainer.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.gBoxLeftContainer.Location = new System.Drawing.Point(8, 24);
			this.gBoxLeftContainer.MinimumSize = new System.Drawing.Size(520, 452);
			this.gBoxLeftContainer.Name = "gBoxLeftContainer";
			this.gBoxLeftContainer.Size = new System.Drawing.Size(520, 452);
			this.gBoxLeftContainer.TabIndex = 0;
			this.gBoxLeftContainer.TabStop = false;
			// 
			// menStripMain
			// 
			this.menStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.MIFile,
			this.MITools,
			this.MIHelp});
			this.menStripMain.Location = new System.Drawing.Point(0, 0);
			this.menStripMain.Name = "menStripMain";
			this.menStripMain.Size = new System.Drawing.Size(734, 24);
			this.menStripMain.TabIndex = 5;
			this.menStripMain.Text = "menuStrip1";
			this.menStripMain.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.MenStripMainItemClicked);
			// 
			// MIFile
			// 
			this.MIFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.MIExit,
			this.MIRestart});
			this.MIFile.Name = "MIFile";
			this.MIFile.Size = new System.Drawing.Size(35, 20);
			this.MIFile.Text = "&File";
			// 
			// MIExit
			// 
			this.MIExit.Name = "MIExit";
			this.MIExit.Size = new System.Drawing.Size(121, 22);
			this.MIExit.Text = "E&xit";
			this.MIExit.Click += new System.EventHandler(this.MIExitClick);
			// 
			// MIRestart
			// 
			this.MIRestart.Name = "MIRestart";
			this.MIRestart.Size = new System.Drawing.Size(121, 22);
			this.MIRestart.Text = "&Restart";
			this.MIRestart.Click += new System.EventHandler(this.MIRestartClick);
			// 
			// MITools
			// 
			this.MITools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.MIEditApp,
			this.MIEditL,
			this.toolStripSeparator4,
			this.MIDiscover,
			this.MIShortcut});
			this.MITools.Name = "MITools";
			this.MITools.Size = new System.Drawing.Size(44, 20);
			this.MITools.Text = "&Tools";
			this.MITools.DropDownOpening += new System.EventHandler(this.MIToolsDropDownOpening);
			this.MITools.Click += new System.EventHandler(this.MIToolsClick);
			// 
			// MIEditApp
			// 
			this.MIEditApp.Name = "MIEditApp";
			this.MIEditApp.Size = new System.Drawing.Size(186, 22);
			this.MIEditApp.Text = "Edit &Applications";
			this.MIEditApp.Click += new System.EventHandler(this.MIEditAppClick);
			// 
			// MIEditL
			// 
			this.MIEditL.Name = "MIEditL";
			this.MIEditL.Size = new System.Drawing.Size(186, 22);
			this.MIEditL.Text = "Edit &Launchlet";
			this.MIEditL.Click += new System.EventHandler(this.MIEditLClick);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(183, 6);
			// 
			// MIDiscover
			// 
			this.MIDiscover.Name = "MIDiscover";
			this.MIDiscover.Size = new System.Drawing.Size(186, 22);
			this.MIDiscover.Text = "&Discover Applications";
			this.MIDiscover.Click += new System.EventHandler(this.MIDiscoverClick);
			// 
			// MIShortcut
			// 
			this.MIShortcut.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.MIDeeskShort,
			this.MIMenuShort});
			this.MIShortcut.Name = "MIShortcut";
			this.MIShortcut.Size = new System.Drawing.Size(186, 22);
			this.MIShortcut.Text = "Create Shortcut";
			this.MIShortcut.ToolTipText = "Convert Launchlet to Shortcut";
			this.MIShortcut.Click += new System.EventHandler(this.MIShortcutClick);
			// 
			// MIDeeskShort
			// 
			this.MIDeeskShort.Name = "MIDeeskShort";
			this.MIDeeskShort.Size = new System.Drawing.Size(182, 22);
			this.MIDeeskShort.Text = "Desktop Shortcut";
			this.MIDeeskShort.ToolTipText = "Launchlet To Desktop";
			this.MIDeeskShort.Click += new System.EventHandler(this.MIDeeskShortClick);
			// 
			// MIMenuShort
			// 
			this.MIMenuShort.Name = "MIMenuShort";
			this.MIMenuShort.Size = new System.Drawing.Size(182, 22);
			this.MIMenuShort.Text = "Start Menu Shortcut";
			this.MIMenuShort.ToolTipText = "Add launchlet to start menu";
			this.MIMenuShort.Click += new System.EventHandler(this.MIMenuShortClick);
			// 
			// MIHelp
			// 
			this.MIHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.MIHelpItem,
			this.MIAbout});
			this.MIHelp.Name = "MIHelp";
			this.MIHelp.Size = new System.Drawing.Size(40, 20);
			this.MIHelp.Text = "&Help";
			// 
			// MIHelpItem
			// 
			this.MIHelpItem.Name = "MIHelpItem";
			this.MIHelpItem.Size = new System.Drawing.Size(136, 22);
			this.MIHelpItem.Text = "&Help";
			this.MIHelpItem.Click += new System.EventHandler(this.MIHelpItemClick);
			// 
			// MIAbout
			// 
			this.MIAbout.Name = "MIAbout";
			this.MIAbout.Size = new System.Drawing.Size(136, 22);
			this.MIAbout.Text = "A&bout";
			this.MIAbout.Click += new System.EventHandler(this.MIAboutClick);
			// 
			// progAboutToolStripMenuItem
			// 
			this.progAboutToolStripMenuItem.Name = "progAboutToolStripMenuItem";
			this.progAboutToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
			this.progAboutToolStripMenuItem.Text = "ProgAbout";
			this.progAboutToolStripMenuItem.Click += new System.EventHandler(this.ProgAboutToolStripMenuItemClick);
			// 
			// ApplicationForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(734, 492);
			this.Controls.Add(this.statusStripAppStatus);
			this.Controls.Add(this.gBoxLeftContainer);
			this.Controls.Add(this.menStripMain);
			this.Controls.Add(this.gBoxLaunchlet);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menStripMain;
			this.Name = "ApplicationForm";
			this.Text = "ApplicationForm";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ApplicationFormFormClosing);
			this.Load += new System.EventHandler(this.ApplicationFormLoad);
			this.gBoxLaunchlet.ResumeLayout(false);
			this.cMenuEditL.ResumeLayout(false);
			this.gBoxCommands.ResumeLayout(false);
			this.gBoxInstApps.ResumeLayout(false);
			this.cMenuEditApp.ResumeLayout(false);
			this.statusStripAppStatus.ResumeLayout(false);
			this.statusStripAppStatus.PerformLayout();
			this.gBoxLeftContainer.ResumeLayout(false);
			this.menStripMain.ResumeLayout(false);
			this.menStripMain.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
