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
		  // ht3 stays empty, so the difference in count alone makes it unequal.
		  Hashtable ht3 = new Hashtable(11);

		  for (int i = 0; i < 4; i++)
		  {
			string s1 = "hello" + i ;
			string s2 = "world" + i ;
			ht0.Add(s1, s2);
			ht1.Add(s1, s2);
			// Only the last value differs, by the suffix "x", with the same keys.
			if (i == 3)
			  ht2.Add(s1, s2 + "x");
			else
			  ht2.Add(s1, s2);
		  } //next i

		  Assert.IsTrue(CollectionWorker.HashEquality(ht0, ht1));
		  Assert.IsFalse(CollectionWorker.HashEquality(ht0, ht2));
		  Assert.IsFalse(CollectionWorker.HashEquality(ht0, ht3));
		  Assert.IsTrue(CollectionWorker.HashEquality(ht0, ht0));
		}  //TestHTEquality
	}
}
