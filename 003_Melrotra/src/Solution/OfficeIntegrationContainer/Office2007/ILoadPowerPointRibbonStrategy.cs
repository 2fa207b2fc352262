/*
 * Reads one command from an Xml node for the PowerPoint ribbon.
 */
using System.Xml.Linq;

namespace Melrotra.Solution.OfficeIntegrationContainer.Office2007
{
    public interface ILoadPowerPointRibbonStrategy
	{
		IOfficeIntegrationCommand Load(XElement xmlNode);
	}
}
