#region Using Directives

using System;
using System.Threading;
using System.IO;
using FireLauncher.DataMembers;

#endregion

namespace FireLauncher.Workers
{
	///<summary>Save and Restore files as file.xml and file_backup.xml
	///</summary>
	public class BackupWorker
	{

		// function to save a a xml file
		private static void SpawnSave (object file)
		{
			string currfile = (string)file;
			if(currfile!=null)
			{
				try 
				{
					// The copy overwrites the previous backup. Copy errors are ignored, so a
					// failed backup never disturbs the read that started it. It takes the lock of
					// every read and write, so it never races a write of the same file.
					lock(Members.LockStaticMutex)
						File.Copy(currfile , currfile + Members.BkSuffix , true);
				}
				catch(Exception)
				{
				}
			}
			return;
		}
		
		internal static void BackUp(string filename)
		{
			// The copy runs on its own thread, so the reader returns without waiting for it. Each
			// thread is handed its own file name.
			Thread bkThread = new Thread( new ParameterizedThreadStart(SpawnSave));
			bkThread.Start(filename);
			return; //sendback control
		}

		/// <summary>
		/// Restore the specified file from its backup
		/// </summary>
		/// <param name="filename">File to restore</param>
		/// <param name="bkfile">Back up file to restore from</param>
		public static void RestoreFromBackup( string filename ,string bkfile)
		{
			FileInfo fileInfo = new FileInfo( bkfile );
            fileInfo.CopyTo( filename , true ) ;
		}


	} //BackupWorker

} //FireLauncher.Workers
