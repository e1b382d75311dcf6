using System;
using System.Collections;

namespace Norsavo.MetaTagFactory
{
	/// <summary>
	/// Summary description for Sentence.
	/// </summary>
	public class Sentence
	{
		private ArrayList c_phrases;
		private ArrayList c_words = new ArrayList();
		private string c_endchar = ".";
		private bool c_followedbytag = false;

		public Sentence()
        {
			if (MetaTagFactoryLock.LOCKED)
			{
				throw new InvalidOperationException("The MetaTagFactory assembly is locked. Please unlock the assembly before using it.");
			}	
		}

		public Word[] Words
		{
			get
			{
				return (Word[])c_words.ToArray(typeof(Word));
			}
		}	
		
		public Phrase[] Phrases
		{
			get
			{
				return (Phrase[])c_phrases.ToArray(typeof(Phrase));
			}
		}

		public string EndCharacter
		{
			get
			{
				return (c_endchar);
			}
			set
			{
				c_endchar = value;
			}
		}

		public bool FollowedByTag
		{
			get
			{
				return (c_followedbytag);
			}
			set
			{
				c_followedbytag = value;
			}
		}

		public string Text
		{
			get
			{
				string text = "";
                foreach (Word word in c_words)
                {
                    if (text != "")
                        text += " ";

                    text += word.Text;
                }

                if (IsAllCaps)
                    text = text.ToLower();

                return text;
			}
		}

		public bool IsAllCaps
		{
			get
			{
				bool allcaps = true;
				foreach (Word word in c_words)
				{
					if (word.Text != word.Text.ToUpper())
					{
						allcaps = false;
						break;
					}
				}

				return allcaps;
			}
		}

		public void AddWord(Word word)
		{
			c_words.Add(word);
		}

		/// <summary>
		/// Determines the phrases for this sentence
		/// </summary>
		public void CalculatePhrases()
		{
			c_phrases = new ArrayList();

            Word oWord;
			int i;
            // Optimalization: If there are more than 1000 words in the sentence, only single word phrases are created.
            if(c_words.Count > 1000)
            {                
                for(i=0; i < c_words.Count; i++)
                {
                    oWord = (Word)c_words[i];
                    if(KeywordFactory.IncludeWord(oWord.Text))
                    {                      
                        c_phrases.Add(new Phrase(oWord.Text,this,i));
                    }
                }
            }
            // In the normal case, all possible phrases in the sentence will be created
			// and are stored in c_phrases
			else
			{
				int index = -1;
				for (int i1=0;i1 < c_words.Count;i1++)
				{						
					Word oWord1 = (Word) c_words[i1];
                    
                    // Retrieve the text of the word
                    string word = oWord1.Text;
                    
                    // Avoid expensive "ToLower()" calls, if possible
                    if (IsAllCaps)
                        word = word.ToLower();
                    
                    // Only continue if the word contains keywords
                    if (KeywordFactory.IncludeWord(word))
                    {                                                
                        // Each word forms a phrase
					    c_phrases.Add(new Phrase(oWord1.Text,this,i1));
					
					    // Words that are adjacent also form a phrase
					    for (int i2=i1-1;i2 > index;i2--)
					    {
						    Word oWord2 = (Word)c_words[i2];
                        
                            // Retrieve the text of the word
						    word = oWord1.Text;

                            // Avoid expensive "ToLower()" calls, if possible
                            if (IsAllCaps)
                                word = word.ToLower();

                            // Only continue if the word contains keywords
						    if (KeywordFactory.IncludeWord(word))
						    {							
							    string oPhrase = oWord2.Text;
							    for(int i3 = i2 + 1;i3 < i1;i3++)
							    {
								    Word oWord3 = (Word)c_words[i3];
								    oPhrase += " " + oWord3.Text;
							    }
							    oPhrase += " " + oWord1.Text;
							    c_phrases.Add(new Phrase(oPhrase,this,i2));
						    }
					    }
                    } // End : Phrase?
                    else
                    {
                        // Remember the index of the last word in the sentence that cannot contain a keyword
                        index = i1;
                    }

				}
            } // End - Normal case

		} // end of CalculatePhrases

	} // end of Sentence
}
