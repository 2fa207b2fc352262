using System.Windows.Input;

namespace Melrotra.Solution.Components.DataEndpointMapping.Editing.Commands
{
    /// <summary>
    /// Inserts a copy of the mapping on the clipboard into the list.
    /// </summary>
    public interface IPasteDataEndpointMappingCommand : ICommand
    {
    }
}
