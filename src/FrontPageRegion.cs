/*
 * Splits content into named regions between BeginEditable and EndEditable comment markers, reusing
 * the base matching and then choosing which direct children start selected.
 */
namespace Norsavo.MetaTagFactory
{
	public class FrontPageRegion : RegexRegion
	{
		private const string REGEX = "<!-- #BeginEditable \"(?<name>.*?)\" -->(?<content>.*?)<!-- #EndEditable -->";

		public FrontPageRegion(string content, string name, FrontPageRegion parent) : base(content, REGEX, name, parent)
		{
		}

		protected override void CalculateRegions() {
			// Fills c_regions first, so the loop below overrides selections HandleMatch made.
			base.CalculateRegions();
			foreach(FrontPageRegion region in c_regions) {
				if(region.Name == "doctitle") {
					region.Selected = false;
				} else {
					region.Selected = true;
				}
			}
		}

		protected override RegexRegion GetRegion(string content, string regex, string name) { 
			return new FrontPageRegion(content, name, this);
		}


	}
}
