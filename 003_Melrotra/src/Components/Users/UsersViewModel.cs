using System.ComponentModel;
using System.Linq;
using Melrotra.Components.Tree;
using Melrotra.Validation;

namespace Melrotra.Components.Users
{
    /// <summary>
    /// The root of the users tree: its children are the users, one of which may be selected.
    /// </summary>
    public class UsersViewModel : TreeNodeViewModel, IUsersViewModel
    {
        private static readonly PropertyChangedEventArgs SelectedItemChanged = CreatePropertyChangedEventArgs<UsersViewModel>(x => x.SelectedItem);
        private IUsersUserViewModel selectedItem;

        /// <summary>
        /// Raises PropertyChanged, so the detail view follows the selection.
        /// </summary>
        public IUsersUserViewModel SelectedItem
        {
            get
            {
                return selectedItem;
            }

            set
            {
                selectedItem = value;
                OnPropertyChanged(SelectedItemChanged);
            }
        }

        /// <summary>
        /// The worst level of the users.
        /// </summary>
        public override ValidationLevel ValidationLevel
        {
            get { return Children.Select(user => user.ValidationLevel).DefaultIfEmpty(ValidationLevel.Default).Max(); }
        }

        public override bool CanHaveChildren
        {
            get { return true; }
        }

        /// <summary>
        /// The root is never copied, so it keeps its Id.
        /// </summary>
        public override void EnsureUniqueness()
        {
        }
    }
}
