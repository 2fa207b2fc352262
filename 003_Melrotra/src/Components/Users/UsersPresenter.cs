using System.Collections.Generic;
using System.Linq;
using Appccelerate.EventBroker;
using Appccelerate.EventBroker.Handlers;
using Appccelerate.Events;
using Melrotra.Solution.UserManagementContainer;

namespace Melrotra.Components.Users
{
    /// <summary>
    /// Shows the solution's users with the groups they belong to, and writes them back. The groups
    /// component edits the same memberships, so only the component in front writes: this one when
    /// it is saved while shown, and when another component is selected after it.
    /// </summary>
    public class UsersPresenter : ComponentPresenter
    {
        private readonly IUsersViewModel viewModel;
        private readonly IUserManagement userManagement;
        private readonly IUserManagementValidator userManagementValidator;
        private bool isInFront;

        public UsersPresenter(IUsersViewModel viewModel, IUserManagement userManagement, IUserManagementValidator userManagementValidator)
        {
            this.viewModel = viewModel;
            this.userManagement = userManagement;
            this.userManagementValidator = userManagementValidator;
        }

        /// <summary>
        /// Leaving for another component hands the edits on to the user management, which that
        /// component shows.
        /// </summary>
        [EventSubscription("topic://Navigation.ComponentSelected", typeof(OnPublisher))]
        public void HandleComponentSelected(object sender, EventArgs<IComponent> e)
        {
            if (isInFront && e.Value.IdName != UsersModule.ModuleName)
            {
                Save();
                isInFront = false;
            }
        }

        /// <summary>
        /// The users are built anew from the user management on every Show.
        /// </summary>
        public override void Show()
        {
            viewModel.SelectedItem = null;
            viewModel.Children.Clear();
            foreach (var user in userManagement.Users)
            {
                var userViewModel = new UsersUserViewModel { Id = user.Id, Parent = viewModel };
                userViewModel.ValidatedWindowsLoginName.Value = user.WindowsLoginName;
                foreach (var group in userManagement.Groups)
                {
                    userViewModel.Groups.Add(new UsersGroupViewModel { Id = group.Id, GroupName = group.GroupName, Selected = user.RelatedGroups.Contains(group) });
                }

                viewModel.Children.Add(userViewModel);
            }

            isInFront = true;
            Validate();
        }

        public override void Save()
        {
            if (isInFront)
            {
                WriteUsers();
            }

            Validate();
        }

        /// <summary>
        /// The users that are left replace the user management's, each in the ticked groups.
        /// </summary>
        private void WriteUsers()
        {
            var users = new List<IUser>();
            foreach (var userViewModel in viewModel.Children.Cast<IUsersUserViewModel>())
            {
                var user = userManagement.Users.First(existing => existing.Id == userViewModel.Id);
                user.WindowsLoginName = userViewModel.ValidatedWindowsLoginName.Value;
                user.RelatedGroups.Clear();
                foreach (var group in userManagement.Groups.Where(group => userViewModel.Groups.Any(member => member.Id == group.Id && member.Selected)))
                {
                    user.RelatedGroups.Add(group);
                }

                users.Add(user);
            }

            userManagement.Users = users;
        }

        /// <summary>
        /// Each login name is checked by its user's rules; the names that occur more than once
        /// also get the uniqueness result.
        /// </summary>
        private void Validate()
        {
            var validationPairs = new List<ValidationPair>();
            foreach (var userViewModel in viewModel.Children.Cast<IUsersUserViewModel>())
            {
                var user = userManagement.Users.FirstOrDefault(existing => existing.Id == userViewModel.Id);
                if (user == null)
                {
                    continue;
                }

                validationPairs.Add(new ValidationPair(userViewModel.ValidatedWindowsLoginName, user.WindowsLoginNameNotEmptyOnlyAllowedUsernameCharacterDescriptor));
                if (userManagement.Users.Count(other => other.WindowsLoginName == user.WindowsLoginName) > 1)
                {
                    validationPairs.Add(new ValidationPair(userViewModel.ValidatedWindowsLoginName, userManagement.UniqueUsersDescriptor));
                }
            }

            EvaluateValidationResults(userManagementValidator.Validate(), validationPairs);
        }
    }
}
