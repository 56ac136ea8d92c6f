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
		  foreach(DictionaryEntry de in ht1)
		  {
		    if(ht1.Count != ht2.Count)
		      return false ;
		    try
		    {
				// Each value is compared, ignoring case, with the value under the same key in ht2.
				// A missing key, or a value that is not a string, gives false.
				if ( !ht2.ContainsKey(de.Key) || String.Compare((string)de.Value, (string)ht2[de.Key], true) != 0)
					return false;
		    }
		    catch (Exception )
		    { return false; }
		  }
		  // An empty ht1 equals only an empty ht2.
		  return ht1.Count == ht2.Count;
		}
	}
}
