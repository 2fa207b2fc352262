/*
 * Returns matching key-value properties for a search string in the file at a path, optionally
 * limited to one named property.
 */
using System.Collections.Generic;

namespace Melrotra.Solution.ContentReader
{
    public interface IFilePropertiesReader
    {
        IList<KeyValuePair<string, string>> GetMatchingProperties(string searchString, string path);
        IList<KeyValuePair<string, string>> GetMatchingProperties(string searchString, string path, string propertyName);
    }
}
