/*
 * Turns a mapping configuration into mapping view models, the reverse direction of
 * IDataEndpointMappingCreator.
 */
using System.Collections.Generic;

namespace Melrotra.Solution.Components.DataEndpointMapping.Editing
{
	public interface IMappingViewModelCreator
	{
		IEnumerable<IMappingViewModel> Create(IDataEndpointMappingConfiguration dataEndpointMappingConfiguration);
	}
}
