/*
 * Creates a paste command from two types nested in PasteDataEndpointMappingCommand: one that
 * pastes a mapping and one that reads target names.
 */
namespace Melrotra.Solution.Components.DataEndpointMapping.Editing.Commands
{
	using PasteDataEndpointMapping = PasteDataEndpointMappingCommand;

	public interface IPasteDataEndpointMappingCommandFactory
	{
		IPasteDataEndpointMappingCommand Create(PasteDataEndpointMapping.PasteDataEndpointMapping pasteDataEndpointMapping, PasteDataEndpointMapping.ReadTargetNames readTargetNames);
	}
}
