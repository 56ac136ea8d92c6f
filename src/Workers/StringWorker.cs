using System.Text.RegularExpressions;

namespace FireLauncher.Workers
{
	/// <summary>
	/// Set of string parsing methods that are used by the FireLauncher app. Not a general interface.
	/// </summary>
	public class StringWorker
	{
		///Regexplets for the parsing of the launchlet string.
		private const string lAppPathPattern = @"^[^\n]+\.exe";              //\s being a space can stop here
		/// <summary>
		/// The type is the file name before .exe and must start with F, N, S or T; with IgnoreCase
		/// the lower-case letters match too.
		/// </summary>
		private const string lApptype = @"(?<type>[FNST][a-zA-Z]+)\.exe";    //app type is the application's custom name
		private const string lProfname = "-P[\\s]+\"(?<prof>[^\n]+)\"";      //profile name
		private const string lArgstring = "-[^\n]+";                         //all switched options

		/// <summary>
		/// Slots of the array that ParseLaunchlet returns.
		/// </summary>
		internal enum LaunchLetProps { AppPath = 0, CommandLine = 1, ProfilePath = 2, CommandArgs = 3 }

		/// <summary>
		/// Internal method used by CommandLineDlg and others to parse a string into command line
		/// tokens and identify the FireLauncher application. Returns string array as follows:
		/// 	(string)result[0] =  lApppath          Absolute path to the executable
		/// 	(string)result[1] =  lApptype is       The application type that we have
		/// 	(string)result[2] =  lProfdir is       The profile directory
		/// 	(string)result[3] =  lArgstring is     All switched command line args
		///The reason why I don't offer a class instead of CommandLineData is because an array will probably
		///be faster, and it'll also remove a compile-time dependency.
		/// </summary>
		/// <param name="cmdline">The string to parse.</param>
		/// <returns>A string[4] as described above.</returns>
		internal static string[] ParseLaunchlet(string cmdline)
		{
			// The match is greedy up to the last ".exe" on the first line. For example, C:\a\b.exe
			// -P "x" gives C:\a\b.exe. With no match the string is not a launchlet and null is
			// returned.
			Match mx = Regex.Match(cmdline, lAppPathPattern);
			if ( !mx.Success )
				return null;
			string lApppath = mx.ToString();
			if ( lApppath == null )
				return null;
	
			mx = null;
			mx = Regex.Match(cmdline, lApptype, RegexOptions.IgnoreCase|RegexOptions.ExplicitCapture);
			string lAppType = mx.Success == false ? null : mx.Groups["type"].Value;

			mx = null;
			// The options begin at the first hyphen after the path and run to the end of the line.
			mx = Regex.Match(cmdline.Substring(lApppath.Length), lArgstring, RegexOptions.IgnoreCase|RegexOptions.ExplicitCapture);
			string lArgs = mx.Success == false ? null : mx.ToString();
			string lProfdir;
			if ( lArgs != null )
			{
				mx = null;
				// The profile is looked for only inside the options. For example, -P "default"
				// gives default, and the greedy group stops at the last quote on the line.
				mx = Regex.Match(lArgs, lProfname, RegexOptions.ExplicitCapture);
				lProfdir = mx.Success == false ? null : mx.Groups["prof"].Value;
			}
			else
				lProfdir = null;

			// Every part except the path may be null, so callers must check each element.
			return new string[4] { lApppath, lAppType, lProfdir, lArgs };
		} //ParseLaunchlet
	}
}
