/*
 * Works out a path either from a data item or from a shortcut XML element.
 */
using System.Xml.Linq;

namespace Melrotra.Solution
{
	public interface IPathLocationProvider
	{
		string GetPath(IDataItem dataItem);
		string GetPathFromShortcutXElement(XElement dataItemXElement);
	}
}
