using System;

namespace FireLauncher.AppEvents
{
	/// <summary>
	/// Raised only when a user attempts to edit a launchlet.
	/// </summary>
	public class LaunchletEditEvent : EventArgs
	{
		/// <summary>
		/// The command line of the launchlet being edited, fixed once the event is raised.
		/// </summary>
		public readonly string LCmdLine;

		public LaunchletEditEvent(string l)
		{
			LCmdLine = l;
		}
	}

	/// <summary>
	/// Raised only when a user attempts to create a launchlet.
	/// </summary>
	public class LaunchletCreationEvent : EventArgs
	{
		/// <summary>
		/// The command line for the new launchlet; readonly so handlers cannot change it.
		/// </summary>
		public readonly string LCmdLine;

		public LaunchletCreationEvent(string l)
		{
			LCmdLine = l;
		}
	}

	/// <summary>
	/// Event raised when the launch list is saved to file.
	/// </summary>
	public class LaunchletListSavedEvent : EventArgs
	{
		public LaunchletListSavedEvent()
		{
		}
	}
}
