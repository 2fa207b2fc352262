/*
 * Creates an insert-mapping command for the given target type string.
 */
using Melrotra.Solution.Components.WordMasterTemplate;

namespace Melrotra.Solution.Components.DataEndpointMapping.Editing.Commands
{
	public interface IInsertMappingCommandFactory
	{
		IInsertMappingCommand Create(string targetType);
	}
}
