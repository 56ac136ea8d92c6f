///--------------------------------------------------------------------
///--------------------------------------------------------------------
///-- File Name		        : XMLDatasetWorker.cs
///--                   
///-- Description			    : This class  is used to Convert Datasets from/to 
///-- 							  XML files. Dsets contain tables used by 
///-- 							  various bits of logic in the 
///-- 							  application. 
///--------------------------------------------------------------------
///-------------------------------------------------------------------- 
using System;
using System.Data;
using System.Xml;
using System.Collections;
using System.IO;
using FireLauncher.AppErrors;
using FireLauncher.DataMembers;

namespace FireLauncher.Workers 
{
	///<summary>Worker for datasets </summary>
	public class XMLDatasetWorker {

		#region Workers

		/// <summary>
		/// Reads an XML file into a new DataSet and returns null when the document yields no table.
		/// Errors are mapped to FL exceptions. A missing file whose name ends with BkSuffix becomes
		/// FLBackupFileException, so callers can tell "no backup either" apart from a plain missing
		/// file.
		/// </summary>
		public static DataSet readDataSetFromXML( string filename) 
		{
			if(string.IsNullOrEmpty(filename) )
			{
				throw new ArgumentException("Can't read XML. No file to read");
			}
			DataSet ds = new DataSet();
			/*
			 * try-catch filenotfound exception 
			 * or content file exception
			 * or other exception 
			 * throw special exception upward 
			 */
			lock(Members.LockStaticMutex)
			{

				FileStream fs = null;

				// DirectoryNotFoundException and FileNotFoundException derive from IOException, so
				// their catches must stay above the IOException catch or they would surface as
				// FLOtherIOException.
				try 
				{
					fs = new FileStream( filename, FileMode.Open, FileAccess.Read );
					ds.ReadXml(fs);
					// Returning here skips the backup, so a file that parses to no tables never
					// overwrites the last backup. The finally block still closes the stream.
					if ( ds.Tables.Count == 0)
					{
						return null;
					}
					// A backup is started only after the content parsed, so the backup file holds
					// the last readable version.
					BackupWorker.BackUp( filename );
			


				} 
				catch (DirectoryNotFoundException dnf)
				{
					throw new FLUnreachableFileException("Directory for "+ filename +" not found",filename,dnf);
				}
				catch (FileNotFoundException fnf )
				{
					// A name ending in BkSuffix was already the fallback, so its absence is
					// reported as a separate exception type.
					if (filename.EndsWith(Members.BkSuffix ) )
					{
						throw new FLBackupFileException("File not found",filename , fnf);
					}
					throw new FLFileNotFoundException("File not found",filename , fnf);
				} 
				catch(IOException ioe)
				{
					throw new FLOtherIOException("Inupt/Output Error"+ioe.Message,filename , ioe);
				}
				catch( XmlException xe)
				{
					throw new FLFileXMLException("Bad XML in File "+ filename ,filename , xe);
				}
				catch(DataException)
				{
					throw new Exception( string.Format("Can't convert data in file {0} \nMay be XML is not well formed ",filename));
				} // catch
				finally
				{
					if (fs != null)
						fs.Close();

				} // finally

			}
			return ds;
		}// readdataset

		/// <summary>
		/// Writes out a dataset in XML format
		/// </summary>
		/// <param name="filename">name of file to write datatset into </param>
		/// <param name="ds">instance of dataset to write</param>
		internal static void writeDataSetToXML(string filename,DataSet ds) 
		{
			if( filename==null || ds==null)
			{
				throw new ArgumentException("Can't Write to XML . Parameter has Null value");
			}
			if( string.IsNullOrEmpty(filename) )
			{
				throw new ArgumentException("Can't Write to XML. \nNo file name provided!");
			}
			lock(Members.LockStaticMutex)
			{
				FileStream fs   = null;
				try 
				{
					// OpenOrCreate keeps old bytes, so the length is cut to zero first. Otherwise
					// a shorter document would leave the tail of the previous one behind.
					fs = new FileStream( filename, FileMode.OpenOrCreate, FileAccess.Write );
					fs.SetLength(0);
					fs.Flush();
					// Only the data is written. On the next read the schema is inferred again, and
					// every column comes back as a string.
					ds.WriteXml( fs ,XmlWriteMode.IgnoreSchema);
					fs.Flush();
				} 
				catch (DirectoryNotFoundException dnf)
				{
					throw new FLUnreachableFileException("Directory " + filename +"not found",filename,dnf);
			
				} 
				catch(IOException ioe)
				{
					throw new FLOtherIOException("Inupt/Output Error",filename,ioe);
				} // catch
				finally
				{
					if (fs != null)
						fs.Close();

				} // finally
			}
			return;    
		}//writeDataSetToXML
		#endregion

		#region tablehelpers
		///<summary>Search a table and return the row where in keycol has value equal to sought</summary>
		///<param name="dt">Table to search in</param>
		///<param name="sought">Value to find</param>
		///<param name="keycol">Column to search in</param>
		///<returns>DataRow of the first row with keycol as sought </returns>
		internal static DataRow GetRowForNonKeyValue(DataTable dt,string sought,string keycol)
		{
			if(sought==null || dt==null || keycol==null)
			{
				throw new ArgumentException("Can't search table  . Parameter has Null value");
			}
			if( string.IsNullOrEmpty(sought) )
			{
				throw new ArgumentException("Can't search table. \nNothing to find!");
			}

			if( dt.Rows.Count==0)
			{
				return null;
			}
			foreach(DataRow drow in dt.Rows ) 
			{
				// Every row must hold a value in keycol, because DBNull cannot be cast to string.
				string val = (string)drow[keycol];
				// The match ignores case, so "firefox" finds "Firefox". The first matching row
				// wins.
				if ( string.Compare(val , sought, true )==0)
				{ 
					return drow;
				}
			}
			return null;
		}
		///<summary>Get row in table at primary key=given value</summary>
		///<param name="dt">Table to search in</param>
		///<param name="sought">Key value to search for</param>
		///<returns>Row with key = sought</returns>
		internal static DataRow getRowForKeyValue(DataTable dt, string sought)
		{
			if( string.IsNullOrEmpty(sought) )
			{
				throw new ArgumentException("Can't get rows for key. \nNothing to find!");
			}
			if( dt == null)
			{
				return null;
			}

			if ( dt.PrimaryKey == null || dt.PrimaryKey.Length == 0)
			{
				throw new Exception("Can't get rows for key . \nNo Primary Key for table "+ dt.TableName);
			}

			// Find needs a primary key set through SetPrimaryKey and matches the key column only.
			return dt.Rows.Find(sought);
		}


		/// <summary>
		/// Returns the values of valuecols for the row keyed by sought, in the same order as
		/// valuecols. Returns null when no row has that key.
		/// </summary>
		internal static string[] getStringForKeyValue(DataTable dt, string sought, string[] valuecols)
		{
			DataRow row ;
			string[] valarr= new string[valuecols.Length];

			row = getRowForKeyValue(dt,sought);
			if(row==null)
				return null;
			for (int i=0;i< valuecols.Length ;i++)
			{
				// A column missing from the row's XML element holds DBNull and gives null.
				valarr[i] = row[valuecols[i]] as string;
			
			}

			return valarr;
		}

		#endregion
		#region Tables

		///<summary>Create a dataset with given name and a table with given name and with given column names</summary>
		///<param name="dsname">Name of dataset</param>
		///<param name="dtname">Name of table</param>
		///<param name="colnames">Column names in table</param>
		///<returns>Dataset created</returns>
		internal static DataSet CreateDataset(string dsname,string dtname, string[] colnames)
		{
			if( dsname==null || dtname==null|| colnames==null)
			{
				throw new ArgumentException("Can't Create Dataset. \nParameter has Null value");
			}
			if( colnames.Length == 0)
			{
				throw new ArgumentException("Can't Create Dataset. \nColumn names missing.");
			}
			// When written, the dataset name becomes the root element and the table name the
			// per-row element, e.g. <MozLaunchletList><MozLaunchlet>.
			DataSet dstmp = new DataSet (dsname);
			DataTable dt = new DataTable(dtname);
			for (int i=0;i<colnames.Length;i++)
			{
				DataColumn dc  = new DataColumn(colnames[i]);
				dt.Columns.Add(dc); 
			}
			dstmp.Tables.Add(dt);
			return dstmp;
		}//createdataset

		///<summary>Adds a row of data to a table </summary>
		///<param name="values">Values for the column in an array. Must correspond to no of column and should be in the given order</param>
		///<param name="dt">Table to which rows are to be added</param>
		///<remarks>If no of values!= no of column</remarks>
		internal static void AddRowToTable(string[] values, DataTable dt)
		{
			if(  values==null ||dt== null)
			{
				throw new ArgumentException("Can't add rows. Parameter has Null value");
			}
			if( values.Length==0)
			{
				throw new ArgumentException("Can't add rows. \nNo data to add.");
			}
			int numcols = dt.Columns.Count;
			// Values map to columns by position, so values[0] goes into column 0.
			if(numcols != values.Length )
			{
				string str = string.Format("Table {0} has {1} Rows!\nYou provided {2} args" , dt.TableName ,numcols ,values.Length);
				throw new ArgumentException( str);
			}
			try
			{
				DataRow newrow = dt.NewRow();
				for(int i=0;i<values.Length;i++)
				{
					newrow[dt.Columns[i].ColumnName] = values[i];
				}
				dt.Rows.Add(newrow);
			}
			catch(DataException de)
			{
				// This wraps DataException, including ConstraintException for a duplicate primary
				// key, and keeps the table name.
				throw new FLTableException("Error adding rows",de,dt.TableName);
			}
		}

		///<summary>Convert a part of a table to a hash table with  value of supplied </summary>
		public static Hashtable TableToHashtable(DataTable dt,string keycol, string valuecol)
		{
			Hashtable htmp = new Hashtable(19);
			if(dt ==null || string.IsNullOrEmpty(keycol)|| string.IsNullOrEmpty( valuecol))
			{
				throw new ArgumentException("null argument");
			}
			if(dt.Rows.Count == 0)
			{
				// An empty table gives null, not an empty Hashtable, so callers must check for
				// null.
				return null;
			}
			if(dt.Columns[keycol] == null || dt.Columns[valuecol] ==null)
			{
				throw new ArgumentException("Column doesn't exist in this table");
			}
			foreach(DataRow drow in dt.Rows)
			{
				// Hashtable.Add throws on a duplicate key, so keycol must be unique across the
				// rows.
				htmp.Add(drow[keycol],drow[valuecol]);
			}
			return htmp;
		}

		internal static void SetPrimaryKey(DataTable dt, string keycol)
		{
			if ( dt.Columns[keycol]==null)
			{
				throw new ArgumentException( string.Format(" Column {0} doessn't exixt in {1}  ",keycol,dt.TableName ) );
			}
			lock(Members.LockStaticMutex)
			{
				// This fails if the column already holds duplicate values. Afterwards, Rows.Find
				// searches this column.
				dt.PrimaryKey= new DataColumn[1]{dt.Columns[keycol]};
			}
		}

		internal static ArrayList  ColumnToArrayList(DataTable dt, string colname)
		{
			ArrayList htmp = new ArrayList(19);
			#region null argument n empty table
			if(dt ==null || string.IsNullOrEmpty( colname))
			{
				throw new ArgumentException("null argument");
			}
			if(dt.Rows.Count == 0)
			{
				// An empty table gives null, not an empty list.
				return null;
			}
			if( dt.Columns[colname]==null)
			{
				throw new ArgumentException("Column doesn't exist in this table");
			}
			#endregion nullargument n empty table
			foreach(DataRow drow in dt.Rows)
			{
				htmp.Add(drow[colname]);
			}
			return htmp;
		}

		#endregion datatable helpers

		/// <summary>
		/// Returns false both when no row has the key and when the lookup fails for any reason,
		/// such as an empty key.
		/// </summary>
		public static bool RemoveRow(DataTable dt,string  keyvalue)
		{
			try
			{
				DataRow row = getRowForKeyValue(dt, keyvalue);
				//remove row
				if(row ==null) return false;
				dt.Rows.Remove(row);
				return true;
			}
			catch(Exception)
			{
				return false;
			}
		}
		/// <summary>
		/// passed dataset for any problem like null table, no table etc
		/// </summary>
		public static bool TestDataSource(DataSet ds)
		{
			if(ds==null) return false;
			try
			{
				if(ds.Tables==null)  return false;
				if(ds.Tables.Count==0)  return false;
				if(string.IsNullOrEmpty(ds.Tables[0].TableName))  return false;
				return true;
			}
			catch(Exception)
			{
				return false;
			}
	
		}
	} // XMLDatasetWorker
}// FireLauncher.Workers
