/*
 * Cut command for users that passes the copy command and the ribbon command registered under the
 * delete-user topic name to the base cut command.
 */
using Ninject;
using Melrotra.Components.Base;
using Melrotra.Components.ClipboardContainer;
using Melrotra.PatternBase;

namespace Melrotra.Components.Users
{
    public class UsersCutCommand : ComponentCutCommand
    {
        public UsersCutCommand(ICopyCommand copyCommand, [Named("topic://DeleteUserCommand")] IRibbonCommand deleteElementCommand)
            : base(copyCommand, deleteElementCommand)
        {
        }
    }
}
