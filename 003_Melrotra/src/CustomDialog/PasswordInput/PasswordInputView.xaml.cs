using System.Windows.Controls;
using Ninject;
namespace Melrotra.CustomDialog.PasswordInput
{
    /// <summary>
    /// Interaction logic for PasswordInputView.xaml
    /// </summary>
    public partial class PasswordInputView : UserControl, IPasswordInputView
    {
        private IPasswordInputViewModel viewModel;

        public PasswordInputView()
        {
            InitializeComponent();
        } 

        public UserControl AsUserControl {
            get {
                return this;
            }
        }

        /// <summary>
        /// Ninject calls this after construction, so DataContext stays unset until the kernel
        /// resolves this view.
        /// </summary>
        [Inject]
        public void Initialize(IPasswordInputViewModel viewModel)
        {
            DataContext = viewModel;
            this.viewModel = viewModel;
        }

        /// <summary>
        /// A password box cannot be bound, so each change is handed to the view model.
        /// </summary>
        private void HandlePasswordChanged(object sender, System.Windows.RoutedEventArgs e)
        {
            this.viewModel.Password = PasswordBox.Password;
        }
    }
}
