/*
 * Turns a command name into the ICommand bound under it, so callers pick a command by a string
 * such as AddPictureLinkCommand.CommandName.
 */
using System.Windows.Input;
using Ninject;
using Ninject.Syntax;

namespace Melrotra.Components.WordMasterTemplate
{
    /// <summary>
    /// Creates the command bound under the given name.
    /// </summary>
    public class CommandCreatorFactory : ICommandCreatorFactory
    {
        private readonly IResolutionRoot resolutionRoot;

        public CommandCreatorFactory(IResolutionRoot resolutionRoot)
        {
            this.resolutionRoot = resolutionRoot;
        }

        public ICommand CreateCommand(string commandName)
        {
            // Ninject throws if no binding carries this name.
            return this.resolutionRoot.Get<ICommand>(commandName);
        }
    }
}
