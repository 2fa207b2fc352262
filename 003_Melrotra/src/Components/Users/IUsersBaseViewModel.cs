using Melrotra.Components.Tree;

namespace Melrotra.Components.Users
{
    /// <summary>
    /// What every node of the users tree is: the root and each user.
    /// </summary>
    public interface IUsersBaseViewModel : ITreeNodeViewModel
    {
    }
}
