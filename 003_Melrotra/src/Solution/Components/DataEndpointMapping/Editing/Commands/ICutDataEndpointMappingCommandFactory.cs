/*
 * Creates a cut command from a RemoveDataEndpointMapping value, a type nested in
 * CutDataEndpointMappingCommand that is reached through the local alias.
 */
namespace Melrotra.Solution.Components.DataEndpointMapping.Editing.Commands
{
	using CutDataEndpointMapping = CutDataEndpointMappingCommand;

	public interface ICutDataEndpointMappingCommandFactory
	{
		ICutDataEndpointMappingCommand Create(CutDataEndpointMapping.RemoveDataEndpointMapping removeDataEndpointMapping);
	}
}
