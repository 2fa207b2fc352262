namespace Melrotra.Components.PaperConfiguration
{
    using System.Windows.Controls;

    using Ninject;

    /// <summary>
    /// The paper settings in a list, and beside it the selected one's name, paper size and
    /// orientation.
    /// </summary>
    public partial class PaperConfigurationView : UserControl, IComponentView
    {
        public PaperConfigurationView()
        {
            this.InitializeComponent();
        }

        public UserControl AsUserControl
        {
            get { return this; }
        }

        /// <summary>
        /// Ninject calls this after construction with the tree's root, which the presenter fills.
        /// </summary>
        [Inject]
        public void Initialize(IPaperConfigurationViewModel viewModel)
        {
            this.DataContext = viewModel;
        }
    }
}
