/*
 * Static store for the launcher's shared data: file paths, XML root and entity names, key columns,
 * column lists, the loaded DataSets with their main DataTables, and two lock objects. Each list
 * uses a root name for its dataset, an entity name for its table, a key column and a column array
 * together; CreateDataset and SetPrimaryKey consume them. The DataSet and DataTable fields start
 * null, and AppPreparator fills them at startup.
 */
#region "Imports"
using System;
using System.Data;
#endregion 

namespace FireLauncher.DataMembers 
{

	///<summary>DataMembers may be modified date as per new version
	///</summary>
	public class Members
	{
		#region constants and readonly variables
		#region paths


		internal const string appdir =null; 
		


		public const string ApplicationName = "FireLauncher";
		
		internal const string ApplicationTitle = ApplicationName + " - ";
		
		internal  const string ApplicationVersion =  "0.1Alpha";


		/// <summary>
		/// These paths are relative, so they resolve against the process's current directory.
		/// </summary>
		internal const string DataDir = @"data\";
		internal const string StaticDataDir = DataDir + @"staticdata\";

		internal const string AppTypeFile = StaticDataDir +  @"mozapps.xml";
		internal const string CmdListFile = StaticDataDir +  @"mozcommands.xml";

		internal const string InstAppListFile = DataDir + @"installedapps.xml";
		internal const string LaunchletFile = DataDir + @"launchlets.xml";
		/// <summary>
		/// Appended to the full file name, so data\launchlets.xml backs up to
		/// data\launchlets.xml_backup; readDataSetFromXML checks this ending to tell a missing
		/// backup from a missing main file.
		/// </summary>
		public const string BkSuffix = "_backup";

		#endregion
		#region tables paths and root entity
		//keys

		internal const string KeyAppType = "Type";
		internal const string KeyCmdList = "Command";
		/// <summary>
		/// Both lists key on "Name"; each key applies only within its own table.
		/// </summary>
		internal const string KeyInstapp = "Name";
		internal const string KeyLaunchlet = "Name";

		//root elements of various xml tables


		internal const string Root_AppType = "MozAppList";
		internal const string Entity_AppType = "MozApp";
		internal const string Root_CmdList = "MozCommandList";
		internal const string Entity_CmdList = "MozCommand";
		internal const string Root_InstApps = "InstalledAppList";
		internal const string Entity_InstApps = "InstalledApp";
		internal const string Root_Launchlets = "MozLaunchletList";
		internal const string Entity_Launchlets = "MozLaunchlet";
		#endregion
		#endregion constants
		#region DataSet
		internal static  DataSet DSAppType;
		internal static  DataSet DSCmdList;
		internal static  DataSet DSInstApps;

		internal static  DataSet DSLaunchlets;
		#endregion
		#region DataTable
		internal static  DataTable DTAppType;
		internal static  DataTable DTCmdList;
		internal static  DataTable DTInstApps;

		internal static  DataTable DTLaunchlets;
		#endregion

		#region 	string[] columns
		///<summary>MozAppList columns</summary>
		internal  static  string[] ColsAppType	= new string[] {KeyAppType,"SupportedCommands" };
		///<summary>MozCommandList columns</summary>
		internal static  string[] ColsCmdList	= new string[] {KeyCmdList,"Description","Argument" };
		///<summary>InstalledAppList columns</summary>
		internal  static  string[] ColsInstApps = new string[] {KeyInstapp,KeyAppType,"AppPath","ProfileDir" };
		 
		 
		///<summary>MozLaunchlet columns</summary>
		public static string[] ColsLaunchlets = new string[] {KeyLaunchlet,"Commandline"};
		#endregion


		/// <summary>
		/// Every XML read and write, each backup copy and SetPrimaryKey lock on this object, so
		/// they run one at a time.
		/// </summary>
		internal static object LockStaticMutex=new object();
		internal static object LockDisposeMutex=new object();
	}
}
