/*
 * Searches the property values stored in a configuration document. The PropertyGroups element
 * under the root is loaded into a file properties model. Each property in each group is then
 * tested against the search string, optionally restricted to one property id. Matches come back as
 * id and value pairs in group and property order. Both public overloads share one routine; the
 * shorter one passes an empty property name, which selects every property.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using Melrotra.Solution.ContentReader.FilePropertiesReader;
using Melrotra.Solution.FileProperties;
using Melrotra.Validation;

namespace Melrotra.Solution.ContentReader.FilePropertiesReader
{
    public class FilePropertiesSearcher : IFilePropertiesSearcher
    {
        private readonly IFilePropertiesToInstanceLoader filePropertiesToInstanceLoader;

        public FilePropertiesSearcher(IFilePropertiesToInstanceLoader filePropertiesToInstanceLoader)
        {
            this.filePropertiesToInstanceLoader = filePropertiesToInstanceLoader;
        }

        public IList<KeyValuePair<string, string>> GetMatchingProperties(string searchString, XDocument configurationDocument)
        {
            return GetFilePropertiesSearcherResult(searchString, configurationDocument, string.Empty);
        }

        public IList<KeyValuePair<string, string>> GetMatchingProperties(string searchString, XDocument configurationDocument, string propertyName)
        {
            return GetFilePropertiesSearcherResult(searchString, configurationDocument, propertyName);
        }

        private IList<KeyValuePair<string, string>> GetFilePropertiesSearcherResult(string searchString, XDocument configurationDocument, string propertyName)
        {
            var filePropertiesSearchResult = new List<KeyValuePair<string, string>>();

            // A null document yields an empty list instead of an exception; a root without
            // PropertyGroups also yields an empty list.
            if (configurationDocument == null)
            {
                return filePropertiesSearchResult;
            }

            var propertyGroupElement = configurationDocument.Root.Element("PropertyGroups");
            // The search string is wrapped in asterisks, so "abc" becomes "*abc*" and an empty
            // string becomes "**".
            string searchPattern = string.Format("*{0}*", searchString);

            if (propertyGroupElement != null)
            {
                IFileProperties fileProperties = filePropertiesToInstanceLoader.LoadInstance(propertyGroupElement);

                foreach (var propertyGroup in fileProperties.PropertyGroups)
                {
                    GetPropertyGroup(propertyName, filePropertiesSearchResult, searchPattern, propertyGroup);
                }
            }
            return filePropertiesSearchResult;
        }

        private void GetPropertyGroup(string propertyName, IList<KeyValuePair<string, string>> filePropertiesSearchResult, string searchPattern, IPropertyGroup propertyGroup)
        {
            foreach (var property in propertyGroup.Properties)
            {
                GetProperty(propertyName, filePropertiesSearchResult, searchPattern, property);
            }
        }

        private void GetProperty(string propertyName, IList<KeyValuePair<string, string>> filePropertiesSearchResult, string searchPattern, IProperty property)
        {
            bool valueMatches = property.Value.IsLike(searchPattern);
            // Property ids are compared after lower-casing both sides, so a filter of "Title" also
            // matches an id "TITLE".
            bool propertyMatches = string.IsNullOrEmpty(propertyName) || property.Id.ToLower() == propertyName.ToLower();// Handle NullOrEmpty as All

            if (propertyMatches)
            {
                if (valueMatches)
                {
                    // Repeated ids are kept, giving one pair for each matching property.
                    filePropertiesSearchResult.Add(new KeyValuePair<string, string>(property.Id, property.Value));
                }
            }
        }
    }
}
