using System;
using System.Collections;

namespace FireLauncher.Workers
{
	/// <summary>
	/// Some generic worker For iterating through collections, that don't already exist in System.Collections.
	/// </summary>
	public class CollectionWorker
	{
		///<summary>
		///Collection mangle methods.
		///</summary>
		public CollectionWorker()
		{}

		/// <summary>
		/// Hashtable traversal method.
		/// </summary>
		/// <param name="ht">The hashtable to traverse.</param>
		public static void TraverseHT(Hashtable ht)
		{
			foreach( DictionaryEntry de in ht)
			{ }
			// Compares the table with its own shallow clone.
			CollectionWorker.HashEquality(ht, (Hashtable)(ht.Clone()));
		}

		/// <summary>
		/// Method that determines whether or not two hashtables are value-equal. If the tables are empty, then
		/// they are equal.
		/// </summary>
		/// <param name="ht1">Initial hashtable.</param>
		/// <param name="ht2"> Second hashtable.</param>
		/// <returns></returns>
		public static bool HashEquality(Hashtable ht1, Hashtable ht2)
		{
		  // The checks sit inside the loop, so an empty ht1 returns true without looking at ht2.
		  foreach(DictionaryEntry de in ht1)
		  {
		    int len = ht1.Count;
		    if(len != ht2.Count)
		      return false ;
		    try
		    {
				IEnumerator myEnumerator1 = ht1.Values.GetEnumerator();
				IEnumerator myEnumerator2 = ht2.Values.GetEnumerator();
				// Values are compared in pairs in enumeration order, ignoring case, and keys are
				// never compared. A value that is not a string fails the cast and gives false.
				while ( myEnumerator1.MoveNext() && myEnumerator2.MoveNext() )
				{
					string val2 = (string)myEnumerator1.Current;
					string val3 = (string)myEnumerator2.Current;
					if ( String.Compare(val2, val3, true) != 0)
						return false;
				}
		    }
		    catch (Exception )
		    { return false; }
		  }
		  return true;
		}
	}
}
