/*
 * Builds a mapping configuration from a sequence of mapping view models.
 */
using System.Collections.Generic;

namespace Melrotra.Solution.Components.DataEndpointMapping.Editing
{
	public interface IDataEndpointMappingCreator
	{
		IDataEndpointMappingConfiguration Create(IEnumerable<IMappingViewModel> mappingViewModels);
	}
}
