/*
 * Loads four XML-backed lists into the static Members datasets and tables at startup while moving
 * a splash screen's progress bar and status text. prepareApp runs three loaders in a fixed order:
 * installed apps, then the static app-type and command lists, then saved launchlets. It stops
 * after any loader that sets the shared launchFailed flag. Each loader reads through
 * LoadDatasetFromFile, which falls back to the backup file when the main file is missing or holds
 * bad XML. The exception type decides the outcome: unreadable installed-app or launchlet data
 * gives a fresh empty table, while static-list, unreachable-file and other I/O failures show the
 * critical-error dialog and set the flag.
 */
#region Using Directives

using System;
using System.Data;
using FireLauncher.DataMembers;
using FireLauncher.Workers;
using FireLauncher.AppDialogs;
using System.Threading;

using FireLauncher.AppErrors;
using FireLauncher.Splash;

#endregion

namespace FireLauncher.App
{
	///<summary>load data lists as needed</summary>
	public class AppPreparator
	{
		/// <summary>
		/// Set only by the two HandleCriticalError overloads and never cleared, so once it is set
		/// prepareApp returns false.
		/// </summary>
		private Boolean launchFailed;
		
		///<summary>prepare the entire application</summary>
		///<returns>true if successfull else false</returns>
		public Boolean prepareApp()
		{
			/*
			 * splash start with 10
			 * showsplash
			 * wait
			 * 
			 * 20 loadinstalled applistt
			 * wait a bit
			 * 45 static lists
			 * wwait a bit
			 * 75 launchletlist
			 * wait a bit
			 * 
			 */
			try
			{
				SplashScreen.ShowSplashScreen();
				// The sleeps only hold the splash on screen between steps; they do no loading
				// work.
				System.Threading.Thread.Sleep(500);

				SplashScreen.SetProgressValue(10);
				SplashScreen.SetStatus("Loading list of installed applications");
				
				LoadInstalledAppList();
				// Both HandleCriticalError overloads set launchFailed, so a critical error stops
				// loading here.
				if(launchFailed)
					return false;
				
				System.Threading.Thread.Sleep(500);
				SplashScreen.SetProgressValue(33);
				SplashScreen.SetStatus("Loading static data ");
				// Progress goes to 33 and then straight to 45 before the static lists load, so the
				// bar jumps to 45.
				SplashScreen.SetProgressValue(45);
				
				LoadStaticLists();

				if(launchFailed)
					return false;
				
				System.Threading.Thread.Sleep(600);
				SplashScreen.SetProgressValue(66);
				SplashScreen.SetStatus("Loading list of saved launchlets");
				SplashScreen.SetProgressValue(75);
				
				LoadLaunchletList();
				if(launchFailed)
					return false;
				
				System.Threading.Thread.Sleep(300);
			}
			catch(Exception ex)
			{
				// Catches what the loaders let through, such as the plain Exception
				// readDataSetFromXML throws for a DataException, or an ArgumentException from
				// SetPrimaryKey; the exception overload sets launchFailed, so the method returns
				// false.
				HandleCriticalError(ex);
			}
			finally
			{
				// The bar reaches 100 on every path, including failures and exceptions reported
				// above.
				SplashScreen.SetProgressValue(100);
			}
			return !launchFailed;
		}

		private  void LoadInstalledAppList()
		{
			try
			{
				Members.DSInstApps = LoadDatasetFromFile(Members.InstAppListFile, Members.DSInstApps);
				// A saved empty list has no tables and comes back as null, so the list starts empty.
				if(!XMLDatasetWorker.TestDataSource(Members.DSInstApps))
					Members.DSInstApps = XMLDatasetWorker.CreateDataset(Members.Root_InstApps, Members.Entity_InstApps, Members.ColsInstApps);
				// Keying the table by name lets later lookups use Rows.Find; if loaded rows repeat
				// a name, setting the key throws and prepareApp reports it as critical.
				Members.DTInstApps = Members.DSInstApps.Tables[Members.Entity_InstApps];
				XMLDatasetWorker.SetPrimaryKey(Members.DTInstApps,Members.KeyInstapp);
			}
			catch(FLBackupFileException )
			{
				// Reached when the backup read also found no file. The list starts empty, and the
				// discovery dialog is shown modally after the bar is pushed to 100.
				Members.DSInstApps = XMLDatasetWorker.CreateDataset(Members.Root_InstApps, Members.Entity_InstApps, Members.ColsInstApps);
				Members.DTInstApps = Members.DSInstApps.Tables[Members.Entity_InstApps];
				XMLDatasetWorker.SetPrimaryKey(Members.DTInstApps,Members.KeyInstapp);
				Thread.Sleep(300);

				AppDiscoveryDlg AppDiscoveryDlg1 = new AppDiscoveryDlg();
				SplashScreen.SetProgressValue(100);
				
				
				AppDiscoveryDlg1.ShowDialog();
			}
			catch(FLUnreachableFileException ue )
			{
				// A missing data directory is not recoverable, so no empty list is built.
				HandleCriticalError(ue);
			}
			catch(FLOtherIOException ioe)
			{
				string str = ioe.Message + "\nPlease Try Again Later.";
				HandleCriticalError(str);
			}
		}

		/// <summary>
		/// These two files have no empty fallback: any file exception here, including a missing
		/// backup, is critical.
		/// </summary>
		private  void LoadStaticLists()
		{
			try
			{
				Members.DSAppType = LoadDatasetFromFile(Members.AppTypeFile, Members.DSAppType);
				Members.DTAppType = Members.DSAppType.Tables[Members.Entity_AppType];
				XMLDatasetWorker.SetPrimaryKey(Members.DTAppType,Members.KeyAppType);
				
				Members.DSCmdList = LoadDatasetFromFile(Members.CmdListFile, Members.DSCmdList);
				Members.DTCmdList = Members.DSCmdList.Tables[Members.Entity_CmdList];
				XMLDatasetWorker.SetPrimaryKey(Members.DTCmdList,Members.KeyCmdList);
			}
			catch(FLBackupFileException be )
			{
				string Message = be.Filename +"\n\n"+ be.Message + "\nCritical Data Files Not Found! Please re-install \n" + be.StackTrace;
				HandleCriticalError(Message);
			}
			catch(FLUnreachableFileException ue )
			{
				string Message =  ue.Message + "\nCritical Data Files Not Found! Please re-install \n"+ ue.StackTrace;
				HandleCriticalError(Message);
			}
			catch(FLOtherIOException ioe)
			{
				string str = ioe.Message + "\nPlease Try Again Later.";
				HandleCriticalError(str);
			}
		}

		private  void LoadLaunchletList()
		{
			try
			{
				Members.DSLaunchlets = LoadDatasetFromFile(Members.LaunchletFile, Members.DSLaunchlets);
				if(!XMLDatasetWorker.TestDataSource(Members.DSLaunchlets))
				{
					InitEmptyLaunchletList();
				}
				Members.DTLaunchlets = Members.DSLaunchlets.Tables[Members.Entity_Launchlets];
				XMLDatasetWorker.SetPrimaryKey(Members.DTLaunchlets,Members.KeyLaunchlet);
			}
			catch(FLBackupFileException )
			{
				InitEmptyLaunchletList();
			}
			catch(FLUnreachableFileException ue )
			{
				// Filename is the path the read failed on, which may be the main file or its
				// backup.
				string str = string.Format(" Could not load file {0} or its backup file! Application will now Exit" ,ue.Filename);
				
				HandleCriticalError(str);
			}
			catch(FLOtherIOException ioe)
			{
				string str = ioe.Message + "\nPlease Try Again Later.";
				HandleCriticalError(str);
			}
		}

		/// <summary>
		/// For example, a missing data\launchlets.xml makes it read data\launchlets.xml_backup;
		/// unreachable-directory and other I/O exceptions pass straight to the caller.
		/// </summary>
		private  DataSet LoadDatasetFromFile(string filename, DataSet ds)
		{
			try
			{
				return XMLDatasetWorker.readDataSetFromXML(filename);
			}
			catch(FLFileNotFoundException )
			{
				return  LoadDatasetFromBackup(filename, ds);
			}
			catch(FLFileXMLException )
			{
				return LoadDatasetFromBackup(filename,ds);
			}
		}
		private  void InitEmptyLaunchletList()
		{
			Members.DSLaunchlets = XMLDatasetWorker.CreateDataset(Members.Root_Launchlets, Members.Entity_Launchlets, Members.ColsLaunchlets);
			Members.DTLaunchlets = Members.DSLaunchlets.Tables[Members.Entity_Launchlets];
			XMLDatasetWorker.SetPrimaryKey(Members.DTLaunchlets,Members.KeyLaunchlet);
		}

		/// <summary>
		/// When the backup parses to at least one table, it is copied over the main file so the
		/// next start reads the main file again; a backup with no tables gives null and nothing is
		/// restored.
		/// </summary>
		private DataSet LoadDatasetFromBackup(string filename, DataSet ds)
		{
			string bkfile = filename + Members.BkSuffix ;
					
			ds = XMLDatasetWorker.readDataSetFromXML( bkfile  );
			if(ds!=null)
			{
				BackupWorker.RestoreFromBackup( filename , bkfile);
			}
			return ds;

		}

		private void HandleCriticalError(string message)
		{
			// showDlg blocks until the dialog closes, and only then is the flag set.
			CriticalErrorDialog.showDlg( message);
			launchFailed = true;
		}

		private void HandleCriticalError(Exception ex)
		{
			CriticalErrorDialog.showDlg( ex.Message );
			launchFailed = true;
		}

	} // AppPreparator
}
