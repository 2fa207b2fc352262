/*
 * Reads one office integration command from an Xml node; the product name is set through a
 * separate call.
 */
using System.Xml.Linq;

namespace Melrotra.Solution.OfficeIntegrationContainer
{
    public interface ILoadStrategy
	{
		IOfficeIntegrationCommand Load(XElement xmlNode);
		void SetProductName(string productName);
	}
}
