/*
 * Checks with xUnit that the library refuses its main types while locked, that
 * KeywordFactory.IncludeWord drops stop words, empty words and punctuation, how StringRange
 * handles its bounds and ordering, and that the PhraseData comparers reject other objects. The
 * lock fact expects the lock still in place, so no valid key may be applied before it runs.
 */
using System;
using System.Collections;
using Norsavo.MetaTagFactory;
using Xunit;

namespace Norsavo.MetaTagFactory.Tests
{
	public class MetaTagFactoryTests
	{
		private const string LOCKED = "The MetaTagFactory assembly is locked. Please unlock the assembly before using it.";

		#region Lock
		[Fact]
		public void WrongKeysLeaveEveryLockCheckRefusing()
		{
			// On this runtime UnLock throws ArgumentException for every key; the lock holds either way.
			Record.Exception(delegate { MetaTagFactoryLock.UnLock("not a licence key"); });
			// This call sits outside Record.Exception, so a wrong encrypted key must return
			// without throwing or the fact fails.
			MetaTagFactoryLock.UnLockEncrypted("not a licence key");

			// Each constructor must throw InvalidOperationException with exactly the LOCKED text,
			// the same exception type that Program catches.
			Assert.Equal(LOCKED, Assert.Throws<InvalidOperationException>(delegate { new FrontPageRegion("<p>page</p>", "All", null); }).Message);
			Assert.Equal(LOCKED, Assert.Throws<InvalidOperationException>(delegate { new Word("keyword", 0); }).Message);
			Assert.Equal(LOCKED, Assert.Throws<InvalidOperationException>(delegate { new Sentence(); }).Message);
			Assert.Equal(LOCKED, Assert.Throws<InvalidOperationException>(delegate { new Phrase("keyword", null, 0); }).Message);
			Assert.Equal(LOCKED, Assert.Throws<InvalidOperationException>(delegate { new PhraseData("keyword"); }).Message);
		}
		#endregion

		#region KeywordFactory
		[Fact]
		public void IncludeWordRefusesStopWordsInAnyCaseEmptyWordsAndPunctuation()
		{
			Assert.False(KeywordFactory.IncludeWord("the"));
			Assert.False(KeywordFactory.IncludeWord("The"));
			Assert.False(KeywordFactory.IncludeWord("THE"));
			Assert.False(KeywordFactory.IncludeWord(""));
			// "-|" has no letter or digit, so it is refused before the stop-word search.
			Assert.False(KeywordFactory.IncludeWord("-|"));
			Assert.True(KeywordFactory.IncludeWord("keywords"));
		}
		#endregion

		#region StringRange
		[Fact]
		public void StringRangeKeepsItsBoundsAndSortsLaterStartFirst()
		{
			StringRange range = new StringRange();
			Assert.True(range.IsEmpty);
			range.Start = 5;
			range.Length = 3;
			// End is Start plus Length, 5 + 3 = 8; InRange then holds for 5 but not for 8.
			Assert.Equal(8, range.End);
			Assert.False(range.IsEmpty);
			Assert.True(range.InRange(5));
			Assert.False(range.InRange(8));

			StringRange other = new StringRange();
			other.Start = 7;
			other.End = 20;
			// other ends at 20, past range, yet it counts while it starts at 7 and not once it
			// starts at 8.
			Assert.True(range.InRange(other));
			other.Start = 8;
			Assert.False(range.InRange(other));

			StringRange[] ranges = new StringRange[] { range, other };
			// A fresh StringRange serves as the IComparer; other, starting at 8, sorts before
			// range, starting at 5.
			Array.Sort(ranges, new StringRange());
			Assert.Same(other, ranges[0]);
		}
		#endregion

		#region PhraseData Comparers
		[Fact]
		public void PhraseDataComparersRefuseOtherObjects()
		{
			IComparer[] comparers = new IComparer[] { new PhraseDataComparer(), new PhraseDataCountComparer(), new PhraseDataLengthComparer(), new PhraseDataWeightComparer(5) };
			foreach (IComparer comparer in comparers)
			{
				// Given two strings, every comparer must throw ArgumentException.
				Assert.Throws<ArgumentException>(delegate { comparer.Compare("a", "b"); });
			}
		}
		#endregion
	}
}
