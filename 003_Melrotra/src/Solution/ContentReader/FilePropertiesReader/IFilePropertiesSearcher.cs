using System.Collections.Generic;
using System.Xml.Linq;

namespace Melrotra.Solution.ContentReader.FilePropertiesReader
{
    /// <summary>
    /// Searches configuration XML for a search string. The first overload looks at every attribute
    /// and element. The second looks only at the named attribute. Both return pairs made of the
    /// attribute name and the matching line, so the result may be empty but holds one pair per hit.
    /// </summary>
    public interface IFilePropertiesSearcher
    {
        /// <summary>
        /// Searches an Xml file for attributes and elements that 
        /// contain the search string and returns the first line that contains the search string from them.
        /// </summary>
        /// <param name="searchString">The search filter to be used in the query.</param>
        /// <param name="configurationDocument">The Xml file to be searched.</param>
        /// <returns>
        /// A list of the attributes' name in a key-value pair and the lines that contain the search filter.
        /// </returns>
        IList<KeyValuePair<string, string>> GetMatchingProperties(string searchString, XDocument configurationDocument);

        /// <summary>
        /// 	 <para>
        /// 	     									 		Searches an Xml file for the <code>
        /// 	         	                              	</code><paramref name="propertyName" /><code>
        /// 	                                      		</code> 									 		attribute that 
        /// 	     									 		contains the search string and returns the line that contains the search string from it.
        /// 	     									</para>
        /// </summary>
        /// <param name="searchString">The search string in the specified property.</param>
        /// <param name="configurationDocument">The Xml file to be searched.</param>
        /// <param name="propertyName">Name of the (attribute) property to be searched.</param>
        /// <returns>
        /// A list of the attributes' name in a key-value pair and the lines that contain the search filter.
        /// </returns>
        IList<KeyValuePair<string, string>> GetMatchingProperties(string searchString, XDocument configurationDocument, string propertyName);
    }
}
