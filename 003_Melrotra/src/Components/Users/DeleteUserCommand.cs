using Melrotra.PatternBase;

namespace Melrotra.Components.Users
{
    /// <summary>
    /// Ribbon command that removes the selected user.
    /// </summary>
    public class DeleteUserCommand : IRibbonCommand
    {
        private readonly IUsersViewModel viewModel;

        public DeleteUserCommand(IUsersViewModel viewModel)
        {
            this.viewModel = viewModel;
        }

        public void Execute()
        {
            // The selection is cleared first, so no view holds a user that has left the list.
            var user = viewModel.SelectedItem;
            viewModel.SelectedItem = null;
            viewModel.Children.Remove(user);
        }

        public bool CanExecute()
        {
            return viewModel.SelectedItem != null;
        }
    }
}
