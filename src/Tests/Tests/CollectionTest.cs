/*
 * Checks CollectionWorker.HashEquality on tables with the same entries, a changed value, an empty
 * table, the same instance and entries added in reverse order.
 */
using System.Collections;

using FireLauncher.Workers;
using NUnit.Framework;

namespace FireLauncher.Tests.Tests
{
	[TestFixture]
	public class CollectionTest
	{
		[Test]
		public void TestHTEquality()
		{
		  Hashtable ht0 = new Hashtable(5);
		  Hashtable ht1 = new Hashtable(5);
		  Hashtable ht2 = new Hashtable(5);
		  // Capacity does not matter for equality: ht3 differs from ht0 only because it stays
		  // empty.
		  Hashtable ht3 = new Hashtable(11);

		  // Builds hello0 to hello3 mapped to world0 to world3 in ht0 and ht1; ht2 differs only at
		  // hello3, which maps to world3x.
		  for (int i = 0; i < 4; i++)
		  {
			string s1 = "hello" + i ;
			string s2 = "world" + i ;
			ht0.Add(s1, s2);
			ht1.Add(s1, s2);
			if (i == 3)
			  ht2.Add(s1, s2 + "x");
			else
			  ht2.Add(s1, s2);
		  } //next i

		  Assert.IsTrue(CollectionWorker.HashEquality(ht0, ht1));
		  Assert.IsFalse(CollectionWorker.HashEquality(ht0, ht2));
		  Assert.IsFalse(CollectionWorker.HashEquality(ht0, ht3));
		  Assert.IsTrue(CollectionWorker.HashEquality(ht0, ht0));

		  // The same entries held in another order are equal; the same value under another key,
		  // or an empty first table, is not.
		  Hashtable ht4 = new Hashtable(97);
		  for (int i = 3; i >= 0; i--)
			ht4.Add("hello" + i, "world" + i);
		  Hashtable ht5 = new Hashtable(5);
		  Hashtable ht6 = new Hashtable(5);
		  ht5.Add("hello0", "world0");
		  ht6.Add("other", "world0");
		  Assert.IsTrue(CollectionWorker.HashEquality(ht0, ht4));
		  Assert.IsFalse(CollectionWorker.HashEquality(ht5, ht6));
		  Assert.IsFalse(CollectionWorker.HashEquality(ht3, ht0));
		}  //TestHTEquality
	}
}
