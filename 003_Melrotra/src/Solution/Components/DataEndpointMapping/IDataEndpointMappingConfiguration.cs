/*
 * Reads and adds conditional mappings for each identifier type TIdentifier, which must derive from
 * DataEndpointMappingIdentifier, and reports a count. Because the calls are generic, callers
 * choose the identifier type explicitly.
 */
using System.Collections.Generic;

namespace Melrotra.Solution.Components.DataEndpointMapping
{
	public interface IDataEndpointMappingConfiguration
	{
		IEnumerable<ConditionalDataEndpointMapping<TIdentifier>> GetConditionalMappings<TIdentifier>() where TIdentifier : DataEndpointMappingIdentifier;

		void AddConditionalMapping<TIdentifier>(ConditionalDataEndpointMapping<TIdentifier> conditionalMapping) where TIdentifier : DataEndpointMappingIdentifier;

		int Count();
	}
}
