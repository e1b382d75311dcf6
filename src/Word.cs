/*
 * Holds one word's text and an index, and refuses construction while the assembly lock is set.
 */
namespace Norsavo.MetaTagFactory
{
	/// <summary>
	/// Summary description for Word.
	/// </summary>
	public class Word
	{
		private string c_word ;
        private int c_index;
		

		/// <summary>
		/// Throws InvalidOperationException while MetaTagFactoryLock.LOCKED is true, so UnLock must
		/// succeed before any Word is created.
		/// </summary>
		public Word(string word, int index)
		{
			if (MetaTagFactoryLock.LOCKED)
			{
				throw new System.InvalidOperationException("The MetaTagFactory assembly is locked. Please unlock the assembly before using it.");
			}

            c_word = word;
			c_index = index;
		}

		public string Text
		{
			get
			{
                return c_word;
			}
		}

		public int Index
		{
			get
			{
                return c_index;
			}
		}	   
			 
		/// <summary>
		/// The text is stored unchecked, so a Word built with null throws here.
		/// </summary>
		public int Length
		{
			get
			{
                return c_word.Length;
			}
		} 

    }
}
