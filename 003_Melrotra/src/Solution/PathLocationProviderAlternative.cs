/*
 * Supplies paths from a data item's alternative location, and reads shortcut elements through the
 * base-class helper, passing it a fixed selector argument.
 */
using System.Xml.Linq;

namespace Melrotra.Solution
{
  public class PathLocationProviderAlternative : PathLocationProviderBase, IPathLocationProvider
  {
    public string GetPath(IDataItem dataItem)
    {
      return dataItem.AlternativeLocation.PathFromDataItemLocation;
    }

    public string GetPathFromShortcutXElement(XElement dataItemXElement)
    {
      return GetPathFromShortcutXElement(dataItemXElement, "2");
    }
  }
}
