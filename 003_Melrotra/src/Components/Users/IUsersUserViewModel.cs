/*
 * User tree node with a validated Windows login name and an observable collection of group
 * entries, so bound views see groups being added or removed.
 */
using System.Collections.ObjectModel;
using Melrotra.Components.Tree;
using Melrotra.Validation;

namespace Melrotra.Components.Users
{
    public interface IUsersUserViewModel : ITreeNodeViewModel, IUsersBaseViewModel
    {
        ValidatableValue<string> ValidatedWindowsLoginName { get; set; }
        ObservableCollection<IUsersGroupViewModel> Groups { get; }
    }
}
