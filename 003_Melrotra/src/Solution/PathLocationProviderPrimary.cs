/*
 * Path provider for primary locations: GetPath returns the data item's primary location path, and
 * the XML overload reads the Location child whose Type is "1".
 */
using System.Xml.Linq;
using Melrotra.Common;

namespace Melrotra.Solution
{
    public class PathLocationProviderPrimary : PathLocationProviderBase, IPathLocationProvider
    {
        public string GetPath(IDataItem dataItem)
        {
            return dataItem.PrimaryLocation.PathFromDataItemLocation;
        }

        public string GetPathFromShortcutXElement(XElement dataItemXElement)
        {
            return GetPathFromShortcutXElement(dataItemXElement, "1");
        }
    }
}
