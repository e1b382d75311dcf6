using System;

namespace Norsavo.MetaTagFactory
{
	/// <summary>
	/// Tells which words may take part in a keyword phrase: a word without a letter or digit, or a
	/// common English stop word, ends every phrase around it.
	/// </summary>
	public class KeywordFactory
	{
		private static string[] c_stopwords = new string[] {
			"a", "an", "the", "and", "or", "but", "nor", "so", "yet", "if", "then", "than", "as",
			"at", "by", "for", "from", "in", "into", "of", "off", "on", "onto", "out", "over", "to",
			"up", "with", "about", "after", "before", "under", "between", "through", "without",
			"i", "me", "my", "we", "us", "our", "you", "your", "he", "him", "his", "she", "her",
			"it", "its", "they", "them", "their", "this", "that", "these", "those", "who", "whom",
			"which", "what", "is", "am", "are", "was", "were", "be", "been", "being",
			"have", "has", "had", "having", "do", "does", "did", "doing", "not", "no"
		};

		#region Word Selection
		/// <summary>
		/// Returns false for a null or empty word, a word without a letter or digit and a stop
		/// word in any case; true for every other word.
		/// </summary>
		public static bool IncludeWord(string word)
		{
			if (word == null || word == "")
				return false;

			bool hasLetterOrDigit = false;
			foreach (char c in word)
			{
				if (Char.IsLetterOrDigit(c))
				{
					hasLetterOrDigit = true;
					break;
				}
			}
			if (!hasLetterOrDigit)
				return false;

			foreach (string stopword in c_stopwords)
			{
				if (String.Compare(word, stopword, true) == 0)
					return false;
			}
			return true;
		}
		#endregion
	}
}
