using System;

namespace Norsavo.MetaTagFactory
{
	/// <summary>
	/// Summary description for Phrase.
	/// </summary>
	public class Phrase
	{
		private string c_phrase;
		private Sentence c_sentence;
		private int c_index;

		public Phrase (string phrase, Sentence sentence, int startindex)
		{
			if (MetaTagFactoryLock.LOCKED)
			{
				throw new InvalidOperationException("The MetaTagFactory assembly is locked. Please unlock the assembly before using it.");
			}	

			// We only store the lower case version of the phrase
			// KeyMap can perform a case insensitive comparison
			// and this way we save some memory
            c_phrase = phrase.ToLower();
			c_sentence = sentence; 
			c_index = startindex;
		}

		public string Text
		{
			get
			{
				return c_phrase;
			}
		}

		public int Index
		{	
			get
			{
				return c_index;
			}
		}

		public Sentence Sentence
		{
			get
			{
				return c_sentence;
			}
		}
	}
}
