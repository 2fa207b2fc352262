using System.Windows;
using Ninject;

namespace Melrotra.Components.WordMargins
{
    /// <summary>
    /// The layout sets and their page setups as a tree, and beside it the selected one's view,
    /// picked by its view model's type.
    /// </summary>
    public partial class MarginsView
    {
        private IMarginsRootViewModel rootViewModel;

        public MarginsView()
        {
            this.InitializeComponent();
            this.CommandBindings.AddRange(this.CreateCopyPasteCutCommandBindings());
        }

        /// <summary>
        /// Ninject calls this after construction with the tree's shared root.
        /// </summary>
        [Inject]
        public void Initialize(IMarginsRootViewModel marginsRootViewModel)
        {
            this.rootViewModel = marginsRootViewModel;
            this.DataContext = marginsRootViewModel;
        }

        private void HandleTreeSelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            this.rootViewModel.SelectedItem = e.NewValue as IMarginItemViewModel;
        }
    }
}
