namespace Melrotra.CustomDialog.ContentChooser.ContentChooserSearch
{
    using System.Collections.Generic;
    using System.Linq;
    using Solution.ContentReader;

    /// <summary>
    /// Gets the properties of a file that match search criteria.
    /// </summary>
    public class PropertiesMatcher : IPropertiesMatcher
    {
        /// <summary>
        /// Gets the matching properties.
        /// </summary>
        /// <param name="file">The file.</param>
        /// <param name="criteria">The criteria.</param>
        /// <param name="filePropertiesReader">The content file reader.</param>
        /// <param name="matchedProperties">The matched properties.</param>
        /// <param name="fieldName">An optional field name.</param>
        /// <returns><c>true</c> when criteria are met, otherwise <c>false</c>.</returns>
        public bool GetMatchingProperties(string file, string criteria, IFilePropertiesReader filePropertiesReader, IList<KeyValuePair<string, string>> matchedProperties, string fieldName)
        {
            // Any non-null field name, even an empty one, restricts the search to that field. Null
            // searches all properties.
            IList<KeyValuePair<string, string>> found = fieldName != null ? filePropertiesReader.GetMatchingProperties(criteria, file, fieldName) : filePropertiesReader.GetMatchingProperties(criteria, file);
            // The match is decided from what the reader returned, before duplicates are dropped. A
            // file still matches even when all its pairs were already recorded by an earlier
            // filter.
            bool matchFound = found.Count > 0;
            AddMatchedPropertiesIfNotAlreadyFound(matchedProperties, found);

            return matchFound;
        }

        private static void AddMatchedPropertiesIfNotAlreadyFound(ICollection<KeyValuePair<string, string>> target, IEnumerable<KeyValuePair<string, string>> source)
        {
            // Pairs compare by both key and value. Where is evaluated lazily while target grows,
            // so a pair repeated within the source is also added only once.
            foreach (KeyValuePair<string, string> keyValuePair in source.Where(keyValuePair => !target.Contains(keyValuePair)))
            {
                target.Add(keyValuePair);
            }
        }
    }
}
