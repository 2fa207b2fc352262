using System;
using System.Collections.ObjectModel;
using Melrotra.Components.Tree;
using Melrotra.Validation;

namespace Melrotra.Components.Users
{
    /// <summary>
    /// A user is a leaf node: it holds its login name and the groups it may belong to.
    /// </summary>
    [Serializable]
    public class UsersUserViewModel : TreeNodeViewModel, IUsersUserViewModel
    {
        public UsersUserViewModel()
        {
            ValidatedWindowsLoginName = new ValidatableValue<string> { Value = string.Empty };
            Groups = new ObservableCollection<IUsersGroupViewModel>();
        }

        public ValidatableValue<string> ValidatedWindowsLoginName { get; set; }

        public ObservableCollection<IUsersGroupViewModel> Groups { get; private set; }

        /// <summary>
        /// The user's validation state comes only from its login name.
        /// </summary>
        public override ValidationLevel ValidationLevel
        {
            get { return ValidatedWindowsLoginName.ValidationLevel; }
        }

        public override bool CanHaveChildren
        {
            get { return false; }
        }

        public override void EnsureUniqueness()
        {
            Id = Guid.NewGuid().ToString();
        }
    }
}
