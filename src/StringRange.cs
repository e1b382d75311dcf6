/*
 * Holds a half-open span from Start up to but not including End, along with its text. It doubles
 * as an IComparer that orders ranges by descending Start.
 */
using System.Collections;

namespace Norsavo.MetaTagFactory
{	
	public class StringRange : IComparer
	{
		public string Text = "";
		public int Start = 0;
		public int End = 0;

		public int Length
		{				
			get
			{
				return End - Start;
			}
			set
			{
				End = Start + value;
			}
		}		

		/// <summary>
		/// Only 0..0 counts as empty; a zero-length range elsewhere, such as 5..5, does not.
		/// </summary>
		public bool IsEmpty
		{				
			get
			{                
				if (Start == 0 && End == 0)
					return true;
				else
					return false;
			}
		}

        public bool InRange(int pos)
        {
            if (Start <= pos && End > pos)
                return true;
            else
                return false;
        }

        /// <summary>
        /// True when the other range begins inside this one; its End is not checked, so a partial
        /// overlap counts.
        /// </summary>
        public bool InRange(StringRange range)
        {
            if(Start <= range.Start && End > range.Start)
                return true;
            else
                return false;
        }


        /// <summary>
        /// Later starts sort first: ranges starting at 3, 10 and 7 sort as 10, 7, 3.
        /// </summary>
        public int Compare(object x, object y)
        {
            StringRange sr1 = (StringRange)x;
            StringRange sr2 = (StringRange)y;

            if (sr1.Start > sr2.Start)
                return -1;
            else if (sr1.Start < sr2.Start)
                return 1;
            else
                return 0;
        }
		
	}
}
