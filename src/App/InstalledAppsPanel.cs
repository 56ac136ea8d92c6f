using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using FireLauncher.DataMembers;
using FireLauncher.Workers;
using FireLauncher.AppEvents;
using FireLauncher.AppDialogs;

namespace FireLauncher.App
{

	/// <summary>
	/// Settings panel: picks an installed app, edits its name, type and two paths, and saves
	/// through instAppCtrl.
	/// </summary>
	public class InstalledAppsPanel : UserControl
	{
		// flag if editing
		private bool				ISEditing;
		// current app being edited
		private Hashtable			htCurrentApp;
		// used for editing does a save for current app
		private Hashtable			htOldApp;

		// Setup editor
		#region Editor Setup
		public void		MakeEditor( string app )
		{
			// start editing
			ISEditing				= true;

			// see if we don't have selection we used for new app
			if ( app == null )
			{
				// making new app
				instAppCtrl.ToggleAdding( "New Name: " , null );
				
				// add dirs by default
				appPathsCtrl.setValues( String.Empty , String.Empty );
			}
			else
			{
				// we didn't have a new app we are adding changes
				instAppCtrl.ToggleAdding( "App Name: " , app );

				// make copy of current app
				htOldApp			= (Hashtable)htCurrentApp.Clone();
			}

			// enable other controls for editing
			appTypeCtrl.ToggleUsable( true );
			// Both app paths start empty when the app is new, so the editor never shows the last
			// selected app's paths.
			appPathsCtrl.SetEditable( true );

			// setup defs for new app
			if ( app == null )
			{
				// add dirs by default
				appPathsCtrl.setValues( String.Empty , String.Empty );
			}

			// run rest of setup
			this.toggleButtons( true );
		}

		/// <summary>
		/// Makes editor normal
		/// </summary>
		private void	MakeNormal()
		{
			// disable editing modes
			instAppCtrl.ToggleAdding( null , null );
			// dsiable controls
			appTypeCtrl.IsUsable					= false;
			// Editing stops here: the name box leaves adding mode and the type and path controls
			// go read-only.
			appPathsCtrl.IsUsable					= false;
			
			// setup buttons
			bDone.Enabled							= false;
			// Edit and Done swap the same way toggleButtons( false ) would.
			bDone.Visible							= false;
			bEdit.Enabled							= true;
			bEdit.Visible							= true;

			// load list from xml and refresh thelist in editor
			instAppCtrl.LoadList();
		}
		#endregion

		/// <summary>
		/// BUnUsed
		/// </summary>
		private bool	hasErrors()
		{
			return false;
		}

		/// <summary>
		/// Save the app open from the editor
		/// </summary>
		public bool		SaveApp()
		{
			// if found errors then exit
			if ( ErrorCheck() )
				return false;

			// The slots follow the column order: 0 name, 1 type, 2 first path, 3 second path.
			string[] saveapp			= new string[4];

			// fill array from controls put into array
			saveapp[0]					= instAppCtrl.GetText( false );
			// Passing false gets the name text without the null-on-error check, which ErrorCheck
			// already did with true.
			saveapp[1]					= appTypeCtrl.GetSelected();
			// get values from paths
			string[] paths				= appPathsCtrl.getValues();
			// error getting paths
			if ( paths				== null )
				return false;
			// A null from getValues means the paths could not be read, so the save stops and the
			// editor stays open.
			saveapp[2]					= paths[0];
			saveapp[3]					= paths[1];

			// save changed app
			if ( htCurrentApp		!= null )
			{
				// make old values equal to current hashtable
				return instAppCtrl.AddApp( (string)htCurrentApp[Members.KeyInstapp] 
					, saveapp );
			}
			// adding a new app
			else
			{
				// A null old name makes AddApp add a new entry. MenIAddClick sets htCurrentApp to
				// null for this.
				return instAppCtrl.AddApp( null , saveapp );
			}
		}

		/// <summary>
		/// Calls All Errorcheck Functions
		/// </summary>
		private bool	ErrorCheck()
		{
			// error getting app name text
			bool errors			= ( instAppCtrl.GetText( true ) == null );

			// Each check returns true when it finds an error. After the first one fails, the path
			// check no longer runs.
			errors				= ( errors || appPathsCtrl.ErrorCheck() );

			return errors;
		}
		/// <summary>
		/// True shows only Done for the Save and Cancel menu. False shows only Edit.
		/// </summary>
		private void		toggleButtons( bool editormode )
		{
			// setup buttons
			bEdit.Enabled				= !editormode;
			bEdit.Visible				= !editormode;

			bDone.Enabled				= editormode;
			bDone.Visible				= editormode;
		}
		/// <summary>
		/// The app argument is not used. Type and paths are read from htCurrentApp using the
		/// ColsInstApps keys 1 to 3.
		/// </summary>
		private void		setCurrentApp( string app )
		{
			// htCurrentApp must not be null here; MenIAddClick sets it to null until another app
			// is selected.
			appTypeCtrl.SetSelected( (string)htCurrentApp[FireLauncher.DataMembers.Members.ColsInstApps[1]] );
			appPathsCtrl.setValues( (string)htCurrentApp[FireLauncher.DataMembers.Members.ColsInstApps[2]],
				(string)htCurrentApp[FireLauncher.DataMembers.Members.ColsInstApps[3]]);
		}

		/// <summary>
		/// Shows main menu for app list
		/// </summary>
		/// <param name="sender">button or listbox</param>
		/// <param name="e"></param>
		private void BEditMouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			ShowButtonMenu( sender , e );
		}

		/// <summary>
		/// Shows button menu
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void		ShowButtonMenu( object sender , MouseEventArgs e )
		{
			// no args
			if ( e			== null || sender		== null )
				return;

			// button pressed
			if ( sender.Equals( bEdit ) || sender.Equals( instAppCtrl ) )
			{
				// showmenu if not showing
				if ( !cMenuEditMenu.Visible )
				{
					// The menu opens at the click point, relative to bEdit, even when the click
					// came from instAppCtrl.
					cMenuEditMenu.Show( bEdit, new Point( e.X , e.Y ) );
				}
					// if it is showing then close it
				else
				{
					cMenuEditMenu.Close();
				}
			}
				// yess button was pressed
			else if ( sender.Equals( bDone ) )
			{
				// showmenu if not showing
				if ( !cMenuDoneMenu.Visible )
				{
					cMenuDoneMenu.Show( bDone, new Point( e.X , e.Y ) );
				}
					// if it is showing then close it
				else
				{
					cMenuDoneMenu.Close();
				}
			}
		}
		#region Constructors

		/// <summary>
		/// Make
		/// </summary>
		public InstalledAppsPanel()
		{
			// init controls
			InitializeComponent();

			// init hastable for current app
			htCurrentApp		= new Hashtable( 5 );
			// sub to event for button list changed
			this.instAppCtrl.OnAppSelectionChanged	
				+= new InstalledAppsControl.AppSelectionChanged( AppSelChanged );
		}

		/// <summary>
		/// Starts in edit mode. A null app starts adding a new entry.
		/// </summary>
		public InstalledAppsPanel( string app ) : this()
		{
			this.MakeEditor( app );
		}
		#endregion

		private void AppTypeCtrlLoad(
			object sender,
			EventArgs e)
		{

		}
		private void InstalledAppsPanelLoad(
			object sender,
			EventArgs e)
		{

		}

		private void BAddClick(object sender, System.EventArgs e)
		{
			
		}

		#region Windows Forms Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem MenIProfD;
		private System.Windows.Forms.ToolStripMenuItem showallToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem MICancel;
		private System.Windows.Forms.ToolStripMenuItem MISave;
		private System.Windows.Forms.ContextMenuStrip cMenuDoneMenu;
		private System.Windows.Forms.Button bDone;
		private System.Windows.Forms.Button bEdit;
		private System.Windows.Forms.ToolStripMenuItem MenIDelete;
		private System.Windows.Forms.ToolStripMenuItem MenIEdit;
		private System.Windows.Forms.ToolStripMenuItem MenIAdd;
		private System.Windows.Forms.ContextMenuStrip cMenuEditMenu;
		internal FireLauncher.App.InstalledAppsControl instAppCtrl;
		internal FireLauncher.App.AppTypeControl appTypeCtrl;
		internal FireLauncher.App.AppPathsControl appPathsCtrl;
		private System.Windows.Forms.GroupBox gBoxInst;

		#region Designer Code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.gBoxInst = new System.Windows.Forms.GroupBox();
			this.bDone = new System.Windows.Forms.Button();
			this.cMenuDoneMenu = new System.Windows.Forms.ContextMenuStrip( this.components );
			this.MISave = new System.Windows.Forms.ToolStripMenuItem();
			this.MICancel = new System.Windows.Forms.ToolStripMenuItem();
			this.bEdit = new System.Windows.Forms.Button();
			this.cMenuEditMenu = new System.Windows.Forms.ContextMenuStrip( this.components );
			this.MenIAdd = new System.Windows.Forms.ToolStripMenuItem();
			this.MenIEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.MenIDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.showallToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.MenIProfD = new System.Windows.Forms.ToolStripMenuItem();
			this.appPathsCtrl = new FireLauncher.App.AppPathsControl();
			this.appTypeCtrl = new FireLauncher.App.AppTypeControl();
			this.instAppCtrl = new FireLauncher.App.InstalledAppsControl();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.gBoxInst.SuspendLayout();
			this.cMenuDoneMenu.SuspendLayout();
			this.cMenuEditMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// gBoxInst
			// 
			this.gBoxInst.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.gBoxInst.Controls.Add( this.bDone );
			this.gBoxInst.Controls.Add( this.bEdit );
			this.gBoxInst.Controls.Add( this.appPathsCtrl );
			this.gBoxInst.Controls.Add( this.appTypeCtrl );
			this.gBoxInst.Controls.Add( this.instAppCtrl );
			this.gBoxInst.Location = new System.Drawing.Point( 8 , 8 );
			this.gBoxInst.Name = "gBoxInst";
			this.gBoxInst.Size = new System.Drawing.Size( 512 , 252 );
			this.gBoxInst.TabIndex = 0;
			this.gBoxInst.TabStop = false;
			this.gBoxInst.Text = "Installed Applications";
			// 
			// bDone
			// 
			this.bDone.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.bDone.ContextMenuStrip = this.cMenuDoneMenu;
			this.bDone.Enabled = false;
			this.bDone.Location = new System.Drawing.Point( 424 , 64 );
			this.bDone.Name = "bDone";
			this.bDone.Size = new System.Drawing.Size( 75 , 23 );
			this.bDone.TabIndex = 4;
			this.bDone.Text = "Do&ne?";
			this.bDone.UseVisualStyleBackColor = true;
			this.bDone.Visible = false;
			this.bDone.MouseClick += new System.Windows.Forms.MouseEventHandler( this.BDoneMouseClick );
			// 
			// cMenuDoneMenu
			// 
			this.cMenuDoneMenu.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
									this.MISave,
									this.MICancel} );
			this.cMenuDoneMenu.Name = "cMenuDoneMenu";
			this.cMenuDoneMenu.Size = new System.Drawing.Size( 107 , 48 );
			// 
			// MISave
			// 
			this.MISave.Name = "MISave";
			this.MISave.Size = new System.Drawing.Size( 106 , 22 );
			this.MISave.Text = "&Save";
			this.MISave.Click += new System.EventHandler( this.MISaveClick );
			// 
			// MICancel
			// 
			this.MICancel.Name = "MICancel";
			this.MICancel.Size = new System.Drawing.Size( 106 , 22 );
			this.MICancel.Text = "&Cancel";
			this.MICancel.Click += new System.EventHandler( this.MICancelClick );
			// 
			// bEdit
			// 
			this.bEdit.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.bEdit.ContextMenuStrip = this.cMenuEditMenu;
			this.bEdit.Location = new System.Drawing.Point( 424 , 32 );
			this.bEdit.Name = "bEdit";
			this.bEdit.Size = new System.Drawing.Size( 75 , 23 );
			this.bEdit.TabIndex = 3;
			this.bEdit.Text = "&Edit?";
			this.bEdit.UseVisualStyleBackColor = true;
			this.bEdit.MouseClick += new System.Windows.Forms.MouseEventHandler( this.BEditMouseClick );
			// 
			// cMenuEditMenu
			// 
			this.cMenuEditMenu.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
									this.MenIAdd,
									this.MenIEdit,
									this.MenIDelete,
									this.toolStripSeparator1,
									this.MenIProfD,
									this.showallToolStripMenuItem} );
			this.cMenuEditMenu.Name = "cMenuEditMenu";
			this.cMenuEditMenu.Size = new System.Drawing.Size( 167 , 142 );
			// 
			// MenIAdd
			// 
			this.MenIAdd.Name = "MenIAdd";
			this.MenIAdd.Size = new System.Drawing.Size( 166 , 22 );
			this.MenIAdd.Text = "&Add";
			this.MenIAdd.Click += new System.EventHandler( this.MenIAddClick );
			// 
			// MenIEdit
			// 
			this.MenIEdit.Name = "MenIEdit";
			this.MenIEdit.Size = new System.Drawing.Size( 166 , 22 );
			this.MenIEdit.Text = "&Edit";
			this.MenIEdit.Click += new System.EventHandler( this.MenIEditClick );
			// 
			// MenIDelete
			// 
			this.MenIDelete.Name = "MenIDelete";
			this.MenIDelete.Size = new System.Drawing.Size( 166 , 22 );
			this.MenIDelete.Text = "&Delete";
			this.MenIDelete.Click += new System.EventHandler( this.MenIDeleteClick );
			// 
			// showallToolStripMenuItem
			// 
			this.showallToolStripMenuItem.Name = "showallToolStripMenuItem";
			this.showallToolStripMenuItem.Size = new System.Drawing.Size( 166 , 22 );
			this.showallToolStripMenuItem.Text = "Sahowall";
			this.showallToolStripMenuItem.Click += new System.EventHandler( this.ShowallToolStripMenuItemClick );
			// 
			// MenIProfD
			// 
			this.MenIProfD.Name = "MenIProfD";
			this.MenIProfD.Size = new System.Drawing.Size( 166 , 22 );
			this.MenIProfD.Text = "Open &Profile Folder";
			this.MenIProfD.Click += new System.EventHandler( this.OpenProfileFolderToolStripMenuItemClick );
			// 
			// appPathsCtrl
			// 
			this.appPathsCtrl.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.appPathsCtrl.IsUsable = false;
			this.appPathsCtrl.Location = new System.Drawing.Point( 8 , 152 );
			this.appPathsCtrl.Name = "appPathsCtrl";
			this.appPathsCtrl.Size = new System.Drawing.Size( 472 , 92 );
			this.appPathsCtrl.TabIndex = 2;
			// 
			// appTypeCtrl
			// 
			this.appTypeCtrl.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
									| System.Windows.Forms.AnchorStyles.Left )
									| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.appTypeCtrl.Location = new System.Drawing.Point( 16 , 88 );
			this.appTypeCtrl.MinimumSize = new System.Drawing.Size( 390 , 36 );
			this.appTypeCtrl.Name = "appTypeCtrl";
			this.appTypeCtrl.Size = new System.Drawing.Size( 390 , 36 );
			this.appTypeCtrl.TabIndex = 1;
			this.appTypeCtrl.Load += new System.EventHandler( this.AppTypeCtrlLoad );
			// 
			// instAppCtrl
			// 
			this.instAppCtrl.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
									| System.Windows.Forms.AnchorStyles.Left )
									| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.instAppCtrl.ContextMenuStrip = this.cMenuEditMenu;
			this.instAppCtrl.Location = new System.Drawing.Point( 8 , 32 );
			this.instAppCtrl.MinimumSize = new System.Drawing.Size( 390 , 36 );
			this.instAppCtrl.Name = "instAppCtrl";
			this.instAppCtrl.Size = new System.Drawing.Size( 396 , 36 );
			this.instAppCtrl.TabIndex = 0;
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size( 163 , 6 );
			// 
			// InstalledAppsPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F , 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add( this.gBoxInst );
			this.MinimumSize = new System.Drawing.Size( 516 , 277 );
			this.Name = "InstalledAppsPanel";
			this.Size = new System.Drawing.Size( 531 , 277 );
			this.Load += new System.EventHandler( this.InstalledAppsPanelLoad );
			this.gBoxInst.ResumeLayout( false );
			this.cMenuDoneMenu.ResumeLayout( false );
			this.cMenuEditMenu.ResumeLayout( false );
			this.ResumeLayout( false );
		}
		#endregion

		#endregion

		/// <summary>
		/// Takes the selected app into the editor
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="appinfo"></param>
		private void AppSelChanged( object sender , AppSelectedEvent appinfo )
		{
			// keep a copy of the selected app
			htCurrentApp		= (Hashtable)appinfo.HTAppData.Clone();

			// The name read here goes nowhere; setCurrentApp only fills type and paths.
			setCurrentApp( (string)htCurrentApp[Members.KeyInstapp] );
		}

		/// <summary>
		/// Gets the app shown in the editor
		/// </summary>
		internal Hashtable		GetCurrentApp()
		{
			// Same column order as SaveApp. Here the name comes from the list selection, not the
			// edited name text.
			Hashtable ht		= new Hashtable( 5 );

			ht.Add( FireLauncher.DataMembers.Members.ColsInstApps[0],
				this.instAppCtrl.GetSelected() );
			ht.Add( FireLauncher.DataMembers.Members.ColsInstApps[1],
				appTypeCtrl.GetSelected() );

			string[] paths		= appPathsCtrl.getValues();
			// Unlike SaveApp, there is no null check on paths, so a failed read throws here.
			ht.Add( FireLauncher.DataMembers.Members.ColsInstApps[2], paths[0] );
			ht.Add( FireLauncher.DataMembers.Members.ColsInstApps[3], paths[1] );

			return ht;
		}

		/// <summary>
		/// Shows done menu
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BDoneMouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			ShowButtonMenu( sender , e );
		}
		/// <summary>
		/// Editor for item
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MenIEditClick(object sender, System.EventArgs e)
		{
			// start editing
			this.MakeEditor( this.instAppCtrl.GetSelected() );
		}
		/// <summary>
		/// Make normal with no saving
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MICancelClick(object sender, System.EventArgs e)
		{
			MakeNormal();
		}
		/// <summary>
		/// Save edited data
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MISaveClick(object sender, System.EventArgs e)
		{
			// try tosave data
			if ( !this.SaveApp() )
				return;
			
			// MakeNormal runs only after a good save, so failed input stays in the editor to be
			// fixed.
			MakeNormal();
		}
		/// <summary>
		/// Show collection info
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ShowallToolStripMenuItemClick(object sender, System.EventArgs e)
		{
			// wrapper just to catch errors
			try
			{
				// The try/catch keeps a failure from leaving the click handler, and also when
				// htCurrentApp is null after Add.
				CollectionWorker.TraverseHT( this.htCurrentApp );
			}
			catch( Exception )
			{
			}
		}
		/// <summary>
		/// Delete Selected App
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MenIDeleteClick(object sender, System.EventArgs e)
		{
			// try delete
			bool IsDeleted	= instAppCtrl.DeleteSelected();
			// show confirm if deleted
			if ( IsDeleted )
				SimpleDialog.ShowAlertDlg( "Applcation removed from list." );
		}
		/// <summary>
		/// Make editor for new app
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MenIAddClick(object sender, System.EventArgs e)
		{
			// force current app to null to force changes
			htCurrentApp		= null;

			// make editor
			this.MakeEditor( null );
		}
		/// <summary>
		/// Opens Profile Folder
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OpenProfileFolderToolStripMenuItemClick(object sender, System.EventArgs e)
		{
			instAppCtrl.OpenProfDir();
		}
	}
}
