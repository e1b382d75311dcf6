/*
 * Matches td or th cells, captures their rowspan, colspan and width attributes, and builds table
 * regions for the cell content. The balancing group LEVEL is pushed at each nested cell opening
 * and popped at each close, so nested cells stay inside the content. The final conditional fails
 * the match while any opened cell is still unclosed. After the base class handles a match,
 * HandleMatch copies the parsed attributes onto the newest region.
 */
using System.Text.RegularExpressions;

namespace Norsavo.MetaTagFactory
{
	public class TableCellRegion : RegexRegion
	{
        private const string REGEX = "<t[hd]((?<rowspan> rowspan=[\"']?[\\d ]*\\d[\"']?)|(?<colspan> colspan=[\"']?[\\d ]*\\d[\"']?)|(?<width> width=[\"']?[\\d %]*[\\d%][\"']?)|.*?)*>(?<content>(?><t[hd](.*?)>(?<LEVEL>)|</t[hd]>(?<-LEVEL>)|(?!<t[hd](.*?)>|</t[hd]>).)*(?(LEVEL)(?!)))</t[hd]>";
		
		public TableCellRegion (string content, string name, TableRowRegion parent) : base(content, REGEX, name, parent)
		{				
			
		}

		protected override RegexRegion GetRegion(string content, string regex, string name)
		{
            TableRegion newRegion = new TableRegion(content, name, this);
			// Cell, row and table parents are chained, so this is null only when the enclosing
			// table has no cell parent; tables directly inside top-level cells start selected.
			if (Parent.Parent.Parent == null)
			{
				newRegion.Selected = true;
			}
            
            return newRegion;
		}

        protected override void HandleMatch(Match match, string content)
        {
            base.HandleMatch(match, content);

            // The cast holds because GetRegion here only creates TableRegion objects.
            TableRegion tableRegion = (TableRegion)c_regions[c_regions.Count - 1];

            string colspan = "";
            if (match.Groups["colspan"].Success)
            {
                colspan = match.Groups["colspan"].Value;
                // Drops the leading " colspan=" (9 characters) and quotes, so ' colspan="2"'
                // parses to 2. The regex also accepts inner spaces, as in "1 2"; int.Parse fails
                // on that, and the default of 1 is kept.
                colspan = colspan.Substring(9, colspan.Length - 9).Trim("\"'".ToCharArray());
                try
                {
                    tableRegion.Colspan = int.Parse(colspan);
                }
                catch
                {
                }
            }

            string rowspan = "";
            if (match.Groups["rowspan"].Success)
            {
                rowspan = match.Groups["rowspan"].Value;
                rowspan = rowspan.Substring(9, rowspan.Length - 9).Trim("\"'".ToCharArray());
                try
                {
                    tableRegion.Rowspan = int.Parse(rowspan);
                }
                catch
                {
                }
            }

            string width = "";
            bool widthIsPercentage = false;
            if (match.Groups["width"].Success)
            {
                width = match.Groups["width"].Value;
                // " width=" is 7 characters. "50%" sets WidthIsPercentage and parses 50.
                width = width.Substring(7, width.Length - 7).Trim("\"'".ToCharArray());
                if (width.EndsWith("%"))
                {
                    widthIsPercentage = true;
                    width = width.TrimEnd("%".ToCharArray());
                }
                // The percentage flag is stored before parsing, so it is kept even when the number
                // fails to parse.
                tableRegion.WidthIsPercentage = widthIsPercentage;
                try
                {
                    tableRegion.Width = int.Parse(width);
                }
                catch
                {
                }
            }
        }
    }

} // Norsavo.MetaTagFactory
