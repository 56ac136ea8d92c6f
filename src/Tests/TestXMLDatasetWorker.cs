/*
 * Tests the XML dataset reader and writer against files under the test data folder. It covers
 * reading a known four-row table, the custom exceptions for missing files, unreachable drives and
 * malformed XML, a write followed by a read-back, primary key lookup and several threads rewriting
 * one file. The fixture loads one DataSet into a shared field before any test, and some tests
 * replace or alter it, so what a later test sees depends on which tests ran first.
 */
using System;
using System.Threading;
using System.Data;
using System.Xml;
using System.IO;

using FireLauncher.AppErrors;
using FireLauncher.Workers;

using NUnit.Framework;

namespace FireLauncher.Tests
{
	[TestFixture]
	public class TestXMLDatasetWorker
	{
		static string tdatadir = "data\\testdata\\";

		private static string concurdata = tdatadir + "concurdata.xml";

		private DataSet DSTestDS;
		private Exception excp;

		[TestFixtureSetUp]
		public void Init()
		{
			// Loaded once for the whole fixture, not per test; TestPKey adds a primary key to this
			// table and TestwriteDataSetToXML replaces it with a reread copy.
			DSTestDS = XMLDatasetWorker.readDataSetFromXML(tdatadir + "testdata.xml");
		}

		[TestFixtureTearDown]
		public void Dispose()
		{
			DSTestDS= null;
		}

		[Test]
		public void TestReadDataSetFromXML()
		{
			Assert.IsInstanceOfType(typeof(System.Data.DataSet), DSTestDS);
			Assert.AreEqual(DSTestDS.Tables.Count, 1);
			Assert.AreEqual(DSTestDS.Tables[0].Rows.Count, 4);
			Assert.AreEqual(DSTestDS.Tables[0].TableName, "table");
			Assert.AreEqual( (String)DSTestDS.Tables[0].Rows[2]["col1"], "3"); //but has value 3.

			FileStream tFS = new FileStream(tdatadir + "testdata.xml", FileMode.Open);
			XmlTextReader tTR = new XmlTextReader(tFS);
			int cnt = 0;
			// Counts every element named table in the raw file, one per row, so the reader must
			// have neither dropped nor added rows.
			while ( tTR.Read() )
			{
				if (tTR.NodeType == XmlNodeType.Element && tTR.Name == "table")
					cnt++;
			}
			Assert.AreEqual(cnt, DSTestDS.Tables[0].Rows.Count);
			tTR.Close();
			tFS.Close();
		}

		[Test, ExpectedException("FireLauncher.AppErrors.FLFileNotFoundException")]
		public void TestFNFRead()
		{
			DSTestDS = XMLDatasetWorker.readDataSetFromXML("inextant.xml");
		}

		[Test, ExpectedException("FireLauncher.AppErrors.FLUnreachableFileException")]
		public void TestNoDriveRead()
		{
			DSTestDS = XMLDatasetWorker.readDataSetFromXML("X:\\dd\\inextant.xml");
		}
		
		[Test, ExpectedException("FireLauncher.AppErrors.FLUnreachableFileException")]
		//test extra infor part
		public void TestNoDriveRead1()
		{
			// The catch checks the filename carried by the exception, then throws a fresh one of
			// the same type so the ExpectedException attribute still passes.
			try
			{
				DSTestDS = XMLDatasetWorker.readDataSetFromXML("X:\\dd\\inextant.xml");
			} catch (FLUnreachableFileException flufe)
			{
				Assert.AreEqual(flufe.Filename, "X:\\dd\\inextant.xml");		//what we put here
				throw(new FLUnreachableFileException(null, null, null));
			}
		}

		[Test, ExpectedException("FireLauncher.AppErrors.FLFileXMLException")]
		public void TestBadXMLRead()
		{
			DSTestDS = XMLDatasetWorker.readDataSetFromXML(tdatadir + "notwellformed.xml");
		}

		[Test]
		public void TestwriteDataSetToXML(){
			DataSet dstc = (DataSet) DSTestDS.Clone();
			XMLDatasetWorker.writeDataSetToXML(tdatadir + "writetest.xml", DSTestDS);
			DSTestDS=null;
			DSTestDS = XMLDatasetWorker.readDataSetFromXML(tdatadir + "writetest.xml");
			// Reruns the read assertions against the data just written and reread, so the written
			// file must keep the table name, the four rows and the col1 values.
			TestReadDataSetFromXML();

			DSTestDS=null;
			DSTestDS = XMLDatasetWorker.readDataSetFromXML(tdatadir + "testdata.xml");
			DataSet dswt = XMLDatasetWorker.readDataSetFromXML(tdatadir + "writetest.xml");
			Assert.AreEqual(DSTestDS.Tables.Count, dswt.Tables.Count);
			Assert.AreEqual(DSTestDS.Tables[0].Rows.Count, dswt.Tables[0].Rows.Count);
		}

		[Test]
		public void TestNoDriveWrite1()
		{
			try
			{
				XMLDatasetWorker.writeDataSetToXML("X:\\dd\\inextant.xml", DSTestDS);
				Assert.Fail("The write to a missing folder succeeded");
			} catch (FLUnreachableFileException flufe)
			{
				Assert.AreEqual(flufe.Filename, "X:\\dd\\inextant.xml");		//what we put here
				Assert.IsInstanceOfType(typeof(System.IO.DirectoryNotFoundException), flufe.InnerException);
			}
		}

		[Test]
		public void TestPKey()
		{
			DataTable dt1 = DSTestDS.Tables[0];
			XMLDatasetWorker.SetPrimaryKey(dt1, "col1");
			Assert.IsNotNull(DSTestDS.Tables[0].PrimaryKey);
			Assert.AreEqual(1, DSTestDS.Tables[0].PrimaryKey.Length);

			Assert.IsNotNull(XMLDatasetWorker.getRowForKeyValue(DSTestDS.Tables[0], "2"));
		}


		/// <summary>
		/// Not a test itself; each thread of TestConcurrency runs it to read the shared file, add
		/// one row and write the file back. The thread name gives the number, so thread 2 adds col1
		/// 6 and col2 e2. Exceptions are kept in excp because one thrown on a worker thread would
		/// not reach the test.
		/// </summary>
		public void Concurr()
		{
		  try{
			DataSet ds = XMLDatasetWorker.readDataSetFromXML(concurdata);
			DataTable dt = ds.Tables[0];
			int i = Convert.ToInt32(Thread.CurrentThread.Name);
			DataRow dr = dt.NewRow();
			dr["col1"] = 4 + i;
			dr["col2"] = "e" + i;
			dt.Rows.Add(dr);
			XMLDatasetWorker.writeDataSetToXML(concurdata, ds);
		  }
		  catch (Exception e)
		  { excp = e;}
		}

		[Test]
		public void TestConcurrency()
		{
		  try
		  {
			  Thread t1 = new Thread(new ThreadStart(Concurr));
			  t1.Name = "1";
			  Thread t2 = new Thread(new ThreadStart(Concurr));
			  t2.Name = "2";
			  Thread t3 = new Thread(new ThreadStart(Concurr));
			  t3.Name = "3";
			  t1.Start();
			  // Thread 1 is suspended only if it is already running, then resumed once thread 2
			  // has started, so the three reads and writes overlap.
			  if ( t1.ThreadState == System.Threading.ThreadState.Running)
			  	t1.Suspend();
			  t2.Start();
			  if ( (t1.ThreadState & (System.Threading.ThreadState.Suspended | System.Threading.ThreadState.SuspendRequested)) != 0)
			  	t1.Resume();
			  t3.Start();
			  t1.Join();
			  t2.Join();
			  t3.Join();

			  //this is for explicitly testing for an exception from the end results of the worker method.
			  if (excp != null)
			  	Assert.IsNull(excp, excp.Message + excp.StackTrace);
		  }
		  catch (Exception e)
		  {
			  Assert.IsNull(e, e.Message + e.StackTrace);
		  } finally {
			excp = null;
		  }

		} //TestConcurrency


		[Test, Ignore]
		public void TestConcurrentWrites()
		{
			ThreadStart ts1 = new ThreadStart(TestwriteDataSetToXML);
			Thread t1 = new Thread(ts1);
			t1.Name = "Write thread 1";

			Thread t2 = new Thread(ts1);
			t2.Name = "Write thread 2";

			t1.Start();
			t2.Start();
		}
	}
}
