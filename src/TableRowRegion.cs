/*
 * Matches tr elements with the same nesting-aware pattern as tables and builds a cell region for
 * the content, with this row as its parent.
 */
namespace Norsavo.MetaTagFactory
{
    public class TableRowRegion : RegexRegion
    {
        private const string REGEX = "<tr(.*?)>(?<content>(?><tr(.*?)>(?<LEVEL>)|</tr>(?<-LEVEL>)|(?!<tr(.*?)>|</tr>).)+(?(LEVEL)(?!)))</tr>";

        public TableRowRegion(string content, string name, TableRegion parent) : base(content, REGEX, name, parent)
        {

        }

        protected override RegexRegion GetRegion(string content, string regex, string name)
        {
            return new TableCellRegion(content, name, this);
        }
    }

} // Norsavo.MetaTagFactory
