/*
 * Matches table elements, using the LEVEL balancing group so nested tables stay inside the outer
 * content, and builds row regions for that content. Colspan and rowspan default to 1 until a cell
 * match sets them.
 */
namespace Norsavo.MetaTagFactory
{
	public class TableRegion : RegexRegion
	{
		private const string REGEX = "<table(.*?)>(?<content>(?><table(.*?)>(?<LEVEL>)|</table>(?<-LEVEL>)|(?!<table(.*?)>|</table>).)+(?(LEVEL)(?!)))</table>";
	
		private int c_colspan = 1;
		private int c_rowspan = 1;

		public TableRegion (string content, string name, TableCellRegion parent) : base(content, REGEX, name, parent)
		{
			// A table with no enclosing cell is top level and starts selected.
			if (parent == null)
			{
				Selected = true;
			}
		}

		public int Colspan
		{
			get
			{
				return c_colspan;
			}
			set
			{
				c_colspan = value;
			}
		}

		public int Rowspan
		{
			get
			{
				return c_rowspan;
			}
			set
			{
				c_rowspan = value;
			}
		}
		
		protected override RegexRegion GetRegion(string content, string regex, string name)
		{					
			return new TableRowRegion(content, name, this);
		}
	}

} // Norsavo.MetaTagFactory
