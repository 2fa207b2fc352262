using Ninject;

namespace Melrotra.Components.Users
{
    /// <summary>
    /// The users in a list, and the selected one's login name and groups beside it.
    /// </summary>
    public partial class UsersView : ComponentViewBase
    {
        public UsersView()
        {
            InitializeComponent();
            CommandBindings.AddRange(CreateCopyPasteCutCommandBindings());
        }

        /// <summary>
        /// Ninject calls this after construction; the detail view shows the selected user, which
        /// its host takes as data context.
        /// </summary>
        [Inject]
        public void Initialize(IUsersViewModel viewModel, IUserDetailView userDetailView)
        {
            DataContext = viewModel;
            detailView.Content = userDetailView.AsUserControl;
        }
    }
}
