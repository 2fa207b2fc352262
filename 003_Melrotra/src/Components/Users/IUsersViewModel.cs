/*
 * Users tree node whose SelectedItem is one user view model.
 */
using Melrotra.Components.Tree;

namespace Melrotra.Components.Users
{
    public interface IUsersViewModel : ITreeNodeViewModel, IUsersBaseViewModel
    {
        IUsersUserViewModel SelectedItem { get; set; }
    }
}
