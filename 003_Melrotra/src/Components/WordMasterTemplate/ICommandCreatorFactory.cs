/*
 * Returns a WPF command looked up by its name.
 */
using System.Windows.Input;

namespace Melrotra.Components.WordMasterTemplate
{
    public interface ICommandCreatorFactory
    {
        ICommand CreateCommand(string commandName);
    }
}
