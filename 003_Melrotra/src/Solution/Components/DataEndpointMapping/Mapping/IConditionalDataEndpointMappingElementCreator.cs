/*
 * Turns a mapping configuration into XML elements, the writing counterpart of
 * IConditionalDataEndpointMappingReader.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace Melrotra.Solution.Components.DataEndpointMapping.Mapping
{
	public interface IConditionalDataEndpointMappingElementCreator
	{
		IEnumerable<XElement> CreateElements(IDataEndpointMappingConfiguration dataEndpointMappingConfiguration);
	}
}
