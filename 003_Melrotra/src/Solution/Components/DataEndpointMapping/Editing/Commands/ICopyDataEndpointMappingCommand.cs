using System.Windows.Input;

namespace Melrotra.Solution.Components.DataEndpointMapping.Editing.Commands
{
    /// <summary>
    /// Puts the mapping it is given on the clipboard.
    /// </summary>
    public interface ICopyDataEndpointMappingCommand : ICommand
    {
    }
}
