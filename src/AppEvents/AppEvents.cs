using System;
using System.Collections;
using FireLauncher.DataMembers;

namespace FireLauncher.AppEvents
{
	/// <summary>
	/// Event data for a selected app.
	/// </summary>
	public class AppSelectedEvent : EventArgs
	{
		public readonly	Hashtable HTAppData;

		public AppSelectedEvent( Hashtable ht )
		{
			// The event keeps its own copy, so later changes to the source table do not reach
			// handlers.
			HTAppData		= (Hashtable)ht.Clone();
		}
	}
	public class AppListSavedEvent : EventArgs
	{
		public AppListSavedEvent()
		{}
	}
}
