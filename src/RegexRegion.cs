/*
 * Builds a region tree by running a case-insensitive, single-line regex over the content; each
 * match becomes a child region that the constructor parses again with the same pattern. The named
 * content group, or else the whole match, gives a child's text, and the name group its name.
 */
using System.Text.RegularExpressions;

namespace Norsavo.MetaTagFactory
{
	public class RegexRegion : ContentRegion
	{
		protected Regex c_regex;


		#region Constructor
		public RegexRegion(string content, string regex, string name, RegexRegion parent) : base(content, parent)
		{
			if(regex != null && regex != "") {
				c_regex = new Regex(regex, RegexOptions.IgnoreCase | RegexOptions.Singleline);
			}

			c_name = name;
			CalculateRegions();
		}
		#endregion


		#region Properties
		public string Regex {
			get {
				if(c_regex != null) {
					return c_regex.ToString();
				}
				return "";
			}
		}
		#endregion


		#region Region Calculation
		protected override void CalculateRegions() {
			c_regions.Clear();
			if(c_regex != null) {
				MatchCollection matches = c_regex.Matches(c_content);
				string matchContent;
				foreach(Match match in matches) {
					matchContent = "";
					if(match.Groups["content"].Success) {
						matchContent = match.Groups["content"].Value;
					} else {
						matchContent = match.Value;
					}
					// Skipping a match equal to the whole content stops a child from re-matching
					// itself without end in the recursive constructor.
					if(matchContent != c_content) {
						HandleMatch(match, matchContent);
					}
				}
			}
		}
		#endregion


		#region Virtual Methods
		protected virtual void HandleMatch(Match match, string content) {
			string name = match.Groups["name"].Value;
			RegexRegion region = GetRegion(content, c_regex.ToString(), name);
			region.Width = 100;
			region.WidthIsPercentage = true;
			// Height is the raw match length in characters, including the markers, not a
			// percentage.
			region.Height = match.Value.Length;
			region.HeightIsPercentage = false;
			if(c_parent == null) {
				region.Selected = true;
			}
			c_regions.Add(region);
		}

		protected virtual RegexRegion GetRegion(string content, string regex, string name) {
			return new RegexRegion(content, regex, name, this);
		}
		#endregion

	}
}
