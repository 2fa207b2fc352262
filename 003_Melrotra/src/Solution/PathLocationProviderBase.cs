/*
 * Reads a path from a data item's XML element. The first Location child whose Type attribute
 * equals locationType supplies its Path attribute. If there is no such child, an empty string is
 * returned.
 */
using System.Xml.Linq;
using System.Xml.XPath;
using Melrotra.Common;

namespace Melrotra.Solution
{
    public class PathLocationProviderBase
    {
        protected string GetPathFromShortcutXElement(XElement dataItemXElement, string locationType)
        {
            var locationXElement = dataItemXElement.XPathSelectElement(string.Format("Location[@Type=\"{0}\"]", locationType));
            if (locationXElement == null)
            {
                return string.Empty;
            }

            return locationXElement.GetAttributeValueAsString("Path");
        }
    }
}
