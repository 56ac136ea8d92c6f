#region Using Directives


using System;
using FireLauncher.DataMembers;

#endregion

namespace FireLauncher.AppErrors
{
	#region	FileException
	/// <summary>
	/// Exception thrown in case of problems with a file AND
	/// all file related exceptions inherit from this
	/// </summary>
	public class  FLFileException : ApplicationException
	{

		/// <summary> File that caused the problem </summary>
		internal  string  SourceFile;
		/// <summary>A short simple code representing the problem</summary>
		internal  string  ErrorMessage;
		/// <summary>Name of the file in error </summary>
		internal  string  Filename;

		/// <summary>
		/// create new instance
		/// </summary>
		/// <param name="message">error messsage</param>
		public FLFileException(string message): base(message)
		{
			// Only the message is recorded, so SourceFile and Filename stay null with this
			// constructor.
			ErrorMessage = message;
		}

		/// <summary>
		/// create new instance
		/// </summary>
		/// <param name="message">error message</param>
		/// <param name="innerex">previous exception</param>
		public FLFileException(string message , Exception innerex):base(message,innerex)
		{
			ErrorMessage = message;
		}

		/// <summary>
		/// create new instance
		/// </summary>
		/// <param name="message">error message</param>
		/// <param name="filename">source file of exception</param>
		public FLFileException(string message , string filename ) : base(message)
		{
			// The five file exceptions derive from this class. A catch of FLFileException placed
			// above catches for those subclasses would take all of them.
			SourceFile = filename;
			ErrorMessage = message;
			// SourceFile and Filename always receive the same value. AppPreparator reads Filename.
			Filename  = filename;
		}

		/// <summary>
		/// create new instance
		/// </summary>
		/// <param name="message">error message</param>
		/// <param name="filename">source file of exception</param>
		/// <param name="innerex">previous exception</param>
		public FLFileException(string message , string filename , Exception innerex):base(message,innerex)
		{
			// The original IO or XML exception stays available as InnerException.
			SourceFile = filename;
			ErrorMessage = message;
			Filename = filename;
		}
	} // FileException
	#endregion

	#region FileXMLException

	/// <summary>
	/// Exception thrown in case of problems with processing XML data in file 
	/// </summary>
	public class FLFileXMLException : FLFileException
	{
		///<summary>create new instance </summary>
		/// <param name="msg">message of exception</param>
		public FLFileXMLException(string msg):base(msg){}
		
		///<summary>create new instance </summary>
		/// <param name="message">message of exception</param>
		/// <param name="innerex">previous exception</param>
		public FLFileXMLException(string message, Exception innerex) : base(message,innerex){}
		

		///<summary>create new instance </summary>
		/// <param name="message">message of exception</param>
		/// <param name="filename">source file of exception</param>
		public FLFileXMLException(string message, string filename): base(message,filename){}
	
		///<summary>create new instance </summary>
		/// <param name="message">message of exception</param>
		/// <param name="filename">source file of this exception</param>
		/// <param name="innerex">previous exception</param>
		public FLFileXMLException(string message, string filename, Exception innerex) : base(message,filename,innerex){}
	} // ContentException
	#endregion

	/// <summary>
	/// Exception thrown in case of File Not Found
	/// </summary>
	public class FLFileNotFoundException : FLFileException
	{
		///<summary>create new instance </summary>
		/// <param name="msg">message of exception</param>
		public FLFileNotFoundException(string msg):base(msg){}
		
		///<summary>create new instance </summary>
		/// <param name="message">message of exception</param>
		/// <param name="innerex">previous exception</param>
		public FLFileNotFoundException(string message, Exception innerex) : base(message,innerex){}

		///<summary>create new instance </summary>
		/// <param name="message">message of exception</param>
		/// <param name="filename">source file of exception</param>
		public FLFileNotFoundException(string message, string filename): base(message,filename){}
	
		///<summary>create new instance </summary>
		/// <param name="message">message of exception</param>
		/// <param name="filename">source file of this exception</param>
		/// <param name="innerex">previous exception</param>
		public FLFileNotFoundException(string message, string filename, Exception innerex) : base(message,filename,innerex){}

	} // FileNotFoundException
	#region unreachablefile
	/// <summary>
	/// Excpetion in case of unreahable file
	/// </summary>
	public class  FLUnreachableFileException : FLFileException
	{
		///<summary>create new instance </summary>
		/// <param name="msg">message of exception</param>
		public FLUnreachableFileException(string msg):base(msg){}
		
		///<summary>create new instance </summary>
		/// <param name="message">message of exception</param>
		/// <param name="innerex">previous exception</param>
		public FLUnreachableFileException(string message, Exception innerex) : base(message,innerex){}

		///<summary>create new instance </summary>
		/// <param name="message">message of exception</param>
		/// <param name="filename">source file of exception</param>
		public FLUnreachableFileException(string message, string filename): base(message,filename){}
	
		///<summary>create new instance </summary>
		/// <param name="message">message of exception</param>
		/// <param name="filename">source file of this exception</param>
		/// <param name="innerex">previous exception</param>
		public FLUnreachableFileException(string message, string filename, Exception innerex) : base(message,filename,innerex){}
	}

	#endregion

	#region OtherIO
	/// <summary>
	/// Excpetion in case of other i o errors
	/// </summary>
	/// <remarks>on request or file is busy etc</remarks>
	public class  FLOtherIOException : FLFileException
	{
		///<summary>create new instance </summary>
		/// <param name="msg">message of exception</param>
		public FLOtherIOException(string msg):base(msg){}
		
		///<summary>create new instance </summary>
		/// <param name="message">message of exception</param>
		/// <param name="innerex">previous exception</param>
		public FLOtherIOException(string message, Exception innerex) : base(message,innerex){}

		///<summary>create new instance </summary>
		/// <param name="message">message of exception</param>
		/// <param name="filename">source file of exception</param>
		public FLOtherIOException(string message, string filename): base(message,filename){}
	
		///<summary>create new instance </summary>
		/// <param name="message">message of exception</param>
		/// <param name="filename">source file of this exception</param>
		/// <param name="innerex">previous exception</param>
		public FLOtherIOException(string message, string filename, Exception innerex) : base(message,filename,innerex){}
	}
	#endregion

	#region backupfile
	/// <summary>
	/// Exception class for backup file not found
	/// </summary>
	public class FLBackupFileException : FLFileException
	{
		///<summary>create new instance </summary>
		/// <param name="msg">message of exception</param>
		public FLBackupFileException(string msg):base(msg){}
		
		///<summary>create new instance </summary>
		/// <param name="message">message of exception</param>
		/// <param name="innerex">previous exception</param>
		public FLBackupFileException(string message, Exception innerex) : base(message,innerex){}

		///<summary>create new instance </summary>
		/// <param name="message">message of exception</param>
		/// <param name="filename">source file of exception</param>
		public FLBackupFileException(string message, string filename): base(message,filename){}
	
		///<summary>create new instance </summary>
		/// <param name="message">message of exception</param>
		/// <param name="filename">source file of this exception</param>
		/// <param name="innerex">previous exception</param>
		public FLBackupFileException(string message, string filename, Exception innerex) : base(message,filename,innerex){}

	} // BackupFileException
	#endregion

}
namespace FireLauncher.AppErrors
{
	#region exceptions

	#region DB
	/// <summary>
	/// Database problem or a wrapper exception for exceptions resulting from dbproblems
	/// </summary>
	public class FLDBException : ApplicationException
	{
		private  string Msg;

		/// <summary>
		/// create new instance
		/// </summary>
		/// <param name="message">error message</param>
		public FLDBException(string message): base(message)
		{
			// FLDBException is a separate branch from FLFileException, so a catch for file errors
			// does not catch FLTableException.
			Msg = message;
		}

		/// <summary>
		/// create new instance
		/// </summary>
		/// <param name="message">error message</param>
		/// <param name="innerex">previous exception</param>
		public FLDBException(string message , Exception innerex):base(message,innerex)
		{
			Msg = message;
		}


	} // DBException
	#endregion

	#region DBTable Exception
	/// <summary>
	/// Exception thrown in case of problems while processing table or dataset object 
	/// </summary>
	public class FLTableException : FLDBException
	{
		///<summary>create new instance </summary>
		/// <param name="message">message of exception</param>
		public FLTableException(string message) : base(message) {}

		///<summary>create new instance </summary>
		/// <param name="message">message of exception</param>
		/// <param name="innerex">previous exception</param>
		public FLTableException(string message, Exception innerex) : base(message,innerex){}

		///<summary>Name of table that caused the excpetion</summary>
		public string Tablename;
		///<summary>create new instance </summary>
		/// <param name="message">message of exception</param>
		/// <param name="innerex">previous exception</param>
		/// <param name="table">table which caused the problem</param>
		public FLTableException(string message, Exception innerex ,  string table ) : base(message,innerex)
		{
			// Tablename is set only by this constructor and stays null for the others.
			Tablename = table;
		}
	} // TableException
	#endregion

	#endregion
}
