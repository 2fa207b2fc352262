/*
 * Splits a free-text search string into a list of content item filters, one per term, each created
 * through the injected search factory. Parse works through the string from the front. A quoted
 * phrase becomes a plain filter. A "name:value" term becomes a file filter when the name is "file"
 * in any case, and a field filter for that name otherwise. Any other word becomes a plain filter.
 * The private helpers cut the next token off the front, and Parse trims the rest before the next
 * pass.
 */
using System.Collections.Generic;
using System.Linq;

namespace Melrotra.CustomDialog.ContentChooser.ContentChooserSearch
{
    public class SearchStringParser : ISearchStringParser
    {
        private const string FileSearchFieldName = "file";

        private readonly IContentChooserSearchFactory contentChooserSearchFactory;

        private const char SearchFieldSeparator = ':';

        public SearchStringParser(IContentChooserSearchFactory contentChooserSearchFactory)
        {
            this.contentChooserSearchFactory = contentChooserSearchFactory;
        }

        public System.Collections.Generic.IList<IContentItemFilter> Parse(string searchString)
        {
            List<IContentItemFilter> result = new List<IContentItemFilter>();

            // Each pass removes at least one character, because every helper returns a prefix of
            // length one or more, so the loop always ends. A null argument throws here.
            while (searchString.Length > 0)
            {
                IContentItemFilter contentItemFilter;

                if (searchString.First() == '"')
                {
                    contentItemFilter = contentChooserSearchFactory.CreateContentItemFilter();
                    searchString = MoveQuotedStringFromSearchStringToFilter(searchString, contentItemFilter);
                }
                else
                {
                    string searchTerm = GetStringUntilSpace(searchString);

                    // Example "title:abc def": the term read is "title:abc ", up to and including
                    // the first space, and it contains the separator.
                    if (searchTerm.Contains(SearchFieldSeparator))
                    {
                        // searchFieldName is "title:" including the colon. The string shrinks to
                        // "abc def", and cutting the colon gives the name "title".
                        string searchFieldName = GetStringUntilCharacterIfExists(searchTerm, SearchFieldSeparator);
                        searchString = searchString.Substring(searchFieldName.Length).Trim();
                        string fieldName = searchFieldName.Substring(0, searchFieldName.Length - 1);
                        contentItemFilter = fieldName.ToLower() == FileSearchFieldName ? contentChooserSearchFactory.CreateFileContentItemFilter() : contentChooserSearchFactory.CreateFieldContentItemFilter(fieldName);
                        // A trailing "title:" with nothing after it leaves Criteria as the factory
                        // created it, so the filter is dropped below if that is empty.
                        if (searchString.Length > 0)
                        {
                            if (searchString.First() == '"')
                            {
                                searchString = MoveQuotedStringFromSearchStringToFilter(searchString, contentItemFilter);
                            }
                            else
                            {
                                // Continuing the example, fieldValue is "abc " and the string left
                                // for the next pass is "def".
                                string fieldValue = GetStringUntilSpace(searchString);
                                searchString = searchString.Substring(fieldValue.Length).Trim();
                                contentItemFilter.Criteria = fieldValue.Trim();
                            }
                        }
                    }
                    else
                    {
                        contentItemFilter = contentChooserSearchFactory.CreateContentItemFilter();
                        searchString = searchString.Substring(searchTerm.Length).Trim();
                        contentItemFilter.Criteria = searchTerm.Trim();
                    }
                }

                // Filters are dropped only after the string was shortened, so a token such as an
                // empty pair of quotes is consumed and does not stall the loop.
                if (string.IsNullOrEmpty(contentItemFilter.Criteria))
                {
                    continue;
                }

                result.Add(contentItemFilter);
            }

            return result;
        }

        private string MoveQuotedStringFromSearchStringToFilter(string searchString, IContentItemFilter contentItemFilter)
        {
            // For "\"foo bar\" baz" the quoted part is "\"foo bar\"", the criteria become "foo
            // bar", and "baz" is returned. With no closing quote the whole rest is taken, and only
            // its quotes are trimmed.
            string fieldValue = GetQuotedString(searchString);
            contentItemFilter.Criteria = fieldValue.Trim('"');
            searchString = searchString.Substring(fieldValue.Length).Trim();
            return searchString;
        }

        private string GetStringUntilSpace(string searchString)
        {
            return GetStringUntilCharacterIfExists(searchString, ' ');
        }

        private string GetQuotedString(string searchString)
        {
            return GetStringUntilCharacterIfExists(searchString, '"');
        }

        private string GetStringUntilCharacterIfExists(string searchString, char character)
        {
            string result;

            // The search starts at index 1, so the token's own first character, such as an opening
            // quote, is never taken as its end. The prefix returned includes the found character,
            // and if none is found the whole string comes back.
            if (searchString.Substring(1).Contains(character))
            {
                result = searchString.Substring(0, searchString.Substring(1).IndexOf(character) + 2);
            }
            else
            {
                result = searchString;
            }

            return result;
        }
    }
}
