using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

using FireLauncher.App;
using FireLauncher.AppDialogs;
using FireLauncher.DataMembers;
using FireLauncher.Splash;
using FireLauncher.Workers;

using NUnit.Framework;

namespace FireLauncher.Tests
{
	/// <summary>
	/// One test a job, through the program's own classes and the shipped static data. The code's
	/// data\ paths are relative to the test run's folder, so the files written here land there.
	/// </summary>
	[TestFixture]
	public class TestJobs
	{
		const string Apps = "<InstalledAppList><InstalledApp><Name>Fixture Fox</Name><Type>Firefox</Type>" +
			"<AppPath>/apps/firefox.exe</AppPath><ProfileDir>/apps/profiles</ProfileDir></InstalledApp></InstalledAppList>";
		const string Launchlets = "<MozLaunchletList><MozLaunchlet><Name>{0}</Name>" +
			"<Commandline>/apps/firefox.exe -no-remote -P \"default\"</Commandline></MozLaunchlet></MozLaunchletList>";

		/// <summary>
		/// Writes or (with null) deletes a data file under the lock the program's reads, writes and
		/// backups take. Mono's File.Delete does not map backslashes.
		/// </summary>
		static void Write(string file, string xml)
		{
			lock (Members.LockStaticMutex)
			{
				File.Delete(file.Replace('\\', '/'));
				if (xml != null)
					File.WriteAllText(file, xml);
			}
		}

		static void AssertFileHasRow(string file, string name)
		{
			System.Data.DataTable dt = XMLDatasetWorker.readDataSetFromXML(file).Tables[0];
			XMLDatasetWorker.SetPrimaryKey(dt, "Name");
			Assert.IsNotNull(dt.Rows.Find(name));
		}

		/// <summary>
		/// Reads a private field, or calls a private event handler, of one of the program's forms
		/// or controls, as a click would.
		/// </summary>
		static object Private(object o, string name)
		{
			FieldInfo f = o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
			if (f != null)
				return f.GetValue(o);
			return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] {null, EventArgs.Empty});
		}

		[TestFixtureSetUp]
		public void Start()
		{
			Write(Members.InstAppListFile, Apps);
			Write(Members.LaunchletFile, string.Format(Launchlets, "Fixture"));
			Assert.IsTrue(new AppPreparator().prepareApp());
		}

		[Test]
		public void TestPrepareApp()
		{
			// A splash closed before its thread has made the form still closes, once the splash of
			// the last start has faded.
			for (int i = 0; i < 100 && Application.OpenForms.Count > 0; i++)
				Thread.Sleep(50);
			SplashScreen.ShowSplashScreen();
			Thread splash = (Thread)typeof(SplashScreen).GetField("ScreenThread", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
			SplashScreen.CloseForm();
			Assert.IsTrue(splash.Join(5000));

			Assert.AreEqual("Fixture Fox", Members.DTInstApps.Rows[0]["Name"]);
			Assert.IsNotNull(Members.DTAppType.Rows.Find("Sunbird"));
			Assert.IsNotNull(Members.DTCmdList.Rows.Find("P"));
			Assert.IsNotNull(Members.DTLaunchlets.Rows.Find("Fixture"));

			// A missing file is loaded from its backup, which is written back.
			Write(Members.LaunchletFile, null);
			Write(Members.LaunchletFile + Members.BkSuffix, string.Format(Launchlets, "FromBackup"));
			Assert.IsTrue(new AppPreparator().prepareApp());
			Assert.IsNotNull(Members.DTLaunchlets.Rows.Find("FromBackup"));
			StringAssert.Contains("FromBackup", File.ReadAllText(Members.LaunchletFile));

			// So is a malformed one.
			Write(Members.InstAppListFile + Members.BkSuffix, Apps);
			Write(Members.InstAppListFile, "<InstalledAppList>");
			Assert.IsTrue(new AppPreparator().prepareApp());
			Assert.AreEqual(1, Members.DTInstApps.Rows.Count);
			StringAssert.Contains("Fixture Fox", File.ReadAllText(Members.InstAppListFile));

			// The list left after deleting the last launchlet starts empty.
			Write(Members.LaunchletFile, "<MozLaunchletList />");
			Assert.IsTrue(new AppPreparator().prepareApp());
			Assert.AreEqual(0, Members.DTLaunchlets.Rows.Count);

			// So does the application list saved after a discovery that found nothing.
			Write(Members.InstAppListFile, "<InstalledAppList />");
			Assert.IsTrue(new AppPreparator().prepareApp());
			Assert.AreEqual(0, Members.DTInstApps.Rows.Count);
		}

		[Test]
		public void TestCommandLine()
		{
			CommandListControl cmds = new CommandListControl();
			cmds.LoadFromCommandLine("Firefox", "-url \"http://a.example/\" -no-remote -P \"work\"", "work");
			string line = cmds.FetchCommandLine();
			StringAssert.Contains("-url \"http://a.example/\" ", line);
			StringAssert.Contains("-no-remote ", line);
			StringAssert.EndsWith(" -P", line);
			// A line that ends in the bare profile flag keeps it.
			cmds.LoadFromCommandLine("Firefox", "-no-remote  -P", "work");
			StringAssert.EndsWith(" -P", cmds.FetchCommandLine());

			// Without a profile the P checked by default is unchecked.
			cmds.LoadFromCommandLine("firefox", "-safe-mode ", null);
			Assert.AreEqual("-safe-mode  ", cmds.FetchCommandLine());
			Assert.IsFalse(((ListView)cmds.Controls[0]).Items["P"].Checked);
		}

		[Test]
		public void TestParseLaunchlet()
		{
			string[] parts = StringWorker.ParseLaunchlet("/apps/firefox.exe -no-remote -P \"work\"");
			Assert.AreEqual("/apps/firefox.exe", parts[(int)StringWorker.LaunchLetProps.AppPath]);
			Assert.AreEqual("firefox", parts[(int)StringWorker.LaunchLetProps.CommandLine]);
			Assert.AreEqual("work", parts[(int)StringWorker.LaunchLetProps.ProfilePath]);
			Assert.AreEqual("-no-remote -P \"work\"", parts[(int)StringWorker.LaunchLetProps.CommandArgs]);

			parts = StringWorker.ParseLaunchlet("/apps/thunderbird.exe");
			Assert.IsNull(parts[(int)StringWorker.LaunchLetProps.ProfilePath]);
			Assert.IsNull(parts[(int)StringWorker.LaunchLetProps.CommandArgs]);

			Assert.IsNull(StringWorker.ParseLaunchlet("/apps/firefox -P \"work\""));
		}

		[Test]
		public void TestAddLaunchlet()
		{
			LaunchletListControl list = new LaunchletListControl();
			bool told = false;
			list.OnLaunchletListSaved += delegate { told = true; };
			Assert.IsTrue(list.AddLaunchlet("Saved", "/apps/firefox.exe -P \"work\""));
			Assert.IsTrue(told);
			Assert.IsNotNull(Members.DTLaunchlets.Rows.Find("Saved"));
			AssertFileHasRow(Members.LaunchletFile, "Saved");
			Assert.IsTrue(((ListView)list.Controls[0]).Items.ContainsKey("Saved"));

			// Save Launchlet with no application selected saves nothing.
			int rows = Members.DTLaunchlets.Rows.Count;
			Private(new ApplicationForm(), "MILSaveClick");
			Assert.AreEqual(rows, Members.DTLaunchlets.Rows.Count);

			// The name prompt refuses a character outside its pattern with its default message.
			TextPropmpt prompt = new TextPropmpt("Enter a name for new Launchlet", null, null, null);
			TextBox input = (TextBox)Private(prompt, "tInput");
			input.Text = "a*b";
			Private(prompt, "BOKClick");
			Assert.AreEqual("Illegal input text ", ((ErrorProvider)Private(prompt, "errorProvider1")).GetError(input));
		}

		[Test]
		public void TestAddApp()
		{
			InstalledAppsControl apps = new InstalledAppsControl();
			Assert.IsTrue(apps.AddApp(null, new string[] {"Added Bird", "Thunderbird", "/apps/thunderbird.exe", "/apps/tb"}));
			Assert.IsNotNull(Members.DTInstApps.Rows.Find("Added Bird"));
			AssertFileHasRow(Members.InstAppListFile, "Added Bird");

			apps.LoadList();
			Assert.IsTrue(apps.SetAppFromPath("/apps/thunderbird.exe"));
			Assert.AreEqual("Added Bird", apps.GetSelected());
			// Asked again for the app already selected, it keeps that app's row.
			Assert.IsTrue(apps.SetAppFromPath("/apps/thunderbird.exe"));
			Assert.AreEqual("/apps/tb", apps.GetCurrentApp()["ProfileDir"]);
			Assert.IsFalse(apps.SetAppFromPath("/apps/none.exe"));

			// A name already in the list is refused and adds no row.
			int rows = Members.DTInstApps.Rows.Count;
			Assert.IsFalse(apps.AddApp(null, new string[] {"Added Bird", "Firefox", "/apps/x.exe", "/apps/x"}));
			Assert.AreEqual(rows, Members.DTInstApps.Rows.Count);

			// The editor's Edit button, clicked again while its menu shows, closes the menu for
			// the next click.
			InstalledAppsPanel panel = new InstalledAppsPanel();
			MethodInfo click = typeof(InstalledAppsPanel).GetMethod("ShowButtonMenu", BindingFlags.NonPublic | BindingFlags.Instance);
			object[] args = {Private(panel, "bEdit"), new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)};
			click.Invoke(panel, args);
			ContextMenuStrip menu = (ContextMenuStrip)Private(panel, "cMenuEditMenu");
			Assert.IsTrue(menu.Visible);
			click.Invoke(panel, args);
			Assert.IsFalse(menu.Visible);
			Assert.IsFalse(menu.IsDisposed);
		}

		[Test]
		public void TestLoadProfList()
		{
			Directory.CreateDirectory("profiles/ab12.default");
			Directory.CreateDirectory("profiles/cd34.work");
			ProfileListControl profs = new ProfileListControl();
			profs.LoadProfList("profiles");
			ComboBox combo = (ComboBox)profs.Controls[1];
			Assert.AreEqual(2, combo.Items.Count);
			Assert.Contains("work", combo.Items);
			Assert.AreEqual("default", profs.GetSelected());
		}

		[Test]
		public void TestDiscoverMozApps()
		{
			const string product = @"Software\Mozilla\Test Firefox";
			Registry.CurrentUser.CreateSubKey(product + @"\9.9 (en-US)\Main").SetValue("PathToExe", "/apps/found/firefox.exe");
			try
			{
				new AppDiscoveryDlg().DiscoverMozApps();
			}
			finally
			{
				Registry.CurrentUser.DeleteSubKeyTree(product);
			}
			Assert.AreEqual(1, Members.DTInstApps.Select("AppPath = '/apps/found/firefox.exe'").Length);
		}
	}
}
