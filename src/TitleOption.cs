/*
 * Choices for combining page titles with keywords, from keywords alone to all titles followed by
 * keywords.
 */
namespace Norsavo.MetaTagFactory
{
    public enum TitleOption
    {
        KeywordsOnly = 0,
        FirstTitleOnly = 1,
        FirstTitleThenKeywords = 2,
        AllTitlesOnly = 3,
        AllTitlesThenKeywords = 4
    }
}
