using System.Windows;
using Ninject;

namespace Melrotra.Components.PictureConfiguration
{
    /// <summary>
    /// The pictures with their page setups as a tree, and beside it the selected node's details:
    /// a picture's name, or a page setup's placement with its output profiles.
    /// </summary>
    public partial class PictureConfigurationView : ComponentViewBase
    {
        private IPictureConfigurationViewModel viewModel;

        public PictureConfigurationView()
        {
            InitializeComponent();
            CommandBindings.AddRange(CreateCopyPasteCutCommandBindings());
        }

        /// <summary>
        /// Ninject calls this after construction with the shared root.
        /// </summary>
        [Inject]
        public void Initialize(IPictureConfigurationViewModel pictureConfigurationViewModel)
        {
            viewModel = pictureConfigurationViewModel;
            DataContext = viewModel;
        }

        private void HandleTreeSelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            viewModel.SelectedItem = e.NewValue as IPictureItemViewModel;
        }
    }
}
