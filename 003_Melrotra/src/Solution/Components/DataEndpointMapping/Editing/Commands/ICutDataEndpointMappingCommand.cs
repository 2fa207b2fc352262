using System.Windows.Input;

namespace Melrotra.Solution.Components.DataEndpointMapping.Editing.Commands
{
    /// <summary>
    /// Puts the mapping it is given on the clipboard and removes it from the list.
    /// </summary>
    public interface ICutDataEndpointMappingCommand : ICommand
    {
    }
}
