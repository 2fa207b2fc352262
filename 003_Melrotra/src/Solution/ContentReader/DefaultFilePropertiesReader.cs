/*
 * File properties reader that never finds anything: both overloads return a new empty list
 * whatever the search string, path or property name, and it is bound under the generic reader
 * name.
 */
using System.Collections.Generic;
using Melrotra.Solution.ContentReader;

namespace Melrotra.Solution.ContentReader
{
    public class DefaultFilePropertiesReader : IFilePropertiesReader
    {
        public IList<KeyValuePair<string, string>> GetMatchingProperties(string searchString, string path)
        {
            return new List<KeyValuePair<string, string>>();
        }

        public IList<KeyValuePair<string, string>> GetMatchingProperties(string searchString, string path, string propertyName)
        {
            return new List<KeyValuePair<string, string>>();
        }
    }
}
