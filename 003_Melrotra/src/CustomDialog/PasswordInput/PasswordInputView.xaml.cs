using System.Windows.Controls;
using Ninject;
namespace Melrotra.CustomDialog.PasswordInput
{
    /// <summary>
    /// Interaction logic for PasswordInputView.xaml
    /// </summary>
    public partial class PasswordInputView : UserControl, IPasswordInputView
    {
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
        }
    }
}
