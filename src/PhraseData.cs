using System;
using System.Collections;

namespace Norsavo.MetaTagFactory
{
	/// <summary>
	/// Summary description for PhraseData.
	/// </summary>
	public class PhraseData
	{
		private string c_phrase;
		private ArrayList	c_phrases = new ArrayList(); //Array of Phrase
		
		private int c_length;   // The number of words in the phrase

		public PhraseData (string phrase)
		{
			if(MetaTagFactoryLock.LOCKED)
			{
				throw new InvalidOperationException ("The MetaTagFactory assembly is locked. Please unlock the assembly before using it.");
			}	

			c_phrase = phrase;

			// Determine phrasetype(number of words)
			c_length = c_phrase.Split(" ".ToCharArray()).Length; 
            
		} // end of PhraseData()

		public string Phrase
		{
			get
			{
				return c_phrase;
			}
		}

		public int Count
		{
			get
			{
				return c_phrases.Count;
			}
		}

		public int Length
		{
			get
			{
				return c_length;
			}
		}

		public Phrase[] Phrases
		{
			get
			{
				return (Phrase[])c_phrases.ToArray(typeof(Phrase));
			}			
		}

		public void AddPhrase(Phrase phrase)
		{
			if(!c_phrases.Contains(phrase))
			{
				if(phrase.Text == c_phrase)
					c_phrases.Add(phrase);
			}
		}

        public void RemovePhrase(Phrase phrase)
        {
            c_phrases.Remove(phrase);
        }

	} // end of PhraseData
}
