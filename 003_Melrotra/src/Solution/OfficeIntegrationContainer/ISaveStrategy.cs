/*
 * Serializes one office integration command into an Xml element.
 */
using System.Xml.Linq;

namespace Melrotra.Solution.OfficeIntegrationContainer
{
    public interface ISaveStrategy
	{
		XElement Save(IOfficeIntegrationCommand command);
	}
}
