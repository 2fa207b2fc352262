/*
 * Reads conditional mappings from a mappings XML element into the given configuration.
 */
using System.Xml.Linq;

namespace Melrotra.Solution.Components.DataEndpointMapping.Mapping
{
	public interface IConditionalDataEndpointMappingReader
	{
		void Read(XElement dataEndpointMappingsElement, IDataEndpointMappingConfiguration dataEndpointMappingConfiguration);
	}
}
