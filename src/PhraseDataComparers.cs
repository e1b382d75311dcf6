/*
 * Provides IComparer orderings for PhraseData, each throwing ArgumentException unless both
 * arguments are PhraseData. One sorts phrases alphabetically ignoring case; the others sort
 * descending, by occurrence count, by word count, or by a weighted score with tie-breakers, so the
 * largest values come first.
 */
using System;
using System.Collections;

namespace Norsavo.MetaTagFactory
{
	public class PhraseDataComparer : IComparer
	{
		#region IComparer Members
		public int Compare(object x, object y) {
			if(x is PhraseData && y is PhraseData) {
				return string.Compare(((PhraseData)x).Phrase, ((PhraseData)y).Phrase, true);
			} else {
				throw new ArgumentException("Cannot use this Comparer to compare non-PhraseData objects.");
			}
		}
		#endregion
	}

	public class PhraseDataCountComparer : IComparer
	{
		#region IComparer Members
		public int Compare(object x, object y) {
			if(x is PhraseData && y is PhraseData) {
				PhraseData pdX = (PhraseData)x;
				PhraseData pdY = (PhraseData)y;
				
				// Returns -1 when x has more phrases, so higher counts sort first; equal counts
				// return 0 below.
				if(pdX.Count > pdY.Count) {
					return -1;
				} else if(pdX.Count < pdY.Count) {
					return 1;
				}
				
			} else {
				throw new ArgumentException("Cannot use this Comparer to compare non-PhraseData objects.");
			}
			return 0;
		}
		#endregion
	}

	public class PhraseDataLengthComparer : IComparer
	{
		#region IComparer Members
		public int Compare(object x, object y) {
			if(x is PhraseData && y is PhraseData) {
				PhraseData pdX = (PhraseData)x;
				PhraseData pdY = (PhraseData)y;

				if(pdX.Length > pdY.Length) {
					return -1;
				} else if(pdX.Length < pdY.Length) {
					return 1;
				}
			} else {
				throw new ArgumentException("Cannot use this Comparer to compare non-PhraseData objects.");
			}
			return 0;
		}
		#endregion

	}

	public class PhraseDataWeightComparer : IComparer
	{
		/// <summary>
		/// Weight in tenths added to each phrase's word count; stays 0 when the constructor gets a
		/// value outside -10 to 10.
		/// </summary>
		private int c_weight = 0;
		
		#region Constructors
		public PhraseDataWeightComparer() {
		}

		public PhraseDataWeightComparer(int weight) {
			if(weight >= -10 && weight <= 10) {
				c_weight = weight;
			}
		}
		#endregion
		
		#region IComparer Members
		public int Compare(object x, object y) {
			if(x is PhraseData && y is PhraseData) {
				PhraseData pdX = (PhraseData)x;
				PhraseData pdY = (PhraseData)y;

				// Score is occurrences times word count plus weight/10, e.g. Count 3, Length 2,
				// weight 5 gives 3 * 2.5 = 7.5.
				float weightX = (pdX.Count * (pdX.Length + c_weight/10f));
				float weightY = (pdY.Count * (pdY.Length + c_weight/10f));

				if(weightX > weightY) {
					return -1;
				} else if(weightX < weightY) {
					return 1;
				}

				// Equal scores fall back to more words, then more occurrences, then longer text; 0
				// only if all four tie.
				if(pdX.Length > pdY.Length) {
					return -1;
				} else if(pdX.Length < pdY.Length) {
					return 1;
				}

				if(pdX.Count > pdY.Count) {
					return -1;
				} else if(pdX.Count < pdY.Count) {
					return 1;
				}

				if(pdX.Phrase.Length > pdY.Phrase.Length) {
					return -1;
				} else if(pdX.Phrase.Length < pdY.Phrase.Length) {
					return 1;
				}
			} else {
				throw new ArgumentException("Cannot use this Comparer to compare non-PhraseData objects.");
			}
			return 0;
		}
		#endregion
	}
}
