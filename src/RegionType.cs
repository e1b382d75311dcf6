/*
 * Labels for region kinds, with None as the zero default.
 */
namespace Norsavo.MetaTagFactory
{
    public enum RegionType
    {
        None = 0,
        Table = 1,
        FrontPage = 2,
        Regex = 3
       
    }
}
