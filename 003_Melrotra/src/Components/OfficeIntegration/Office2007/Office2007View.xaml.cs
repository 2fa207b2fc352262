using System.ComponentModel;
using System.Windows;
using Ninject;

namespace Melrotra.Components.OfficeIntegration.Office2007
{
    /// <summary>
    /// A ribbon editor's workspace: the ribbon as a tree, and beside it the view of the selected
    /// element, picked by its view model's type. The tree's lists raise no changes of their own;
    /// the commands that change them select an element afterwards, so the tree is built again
    /// whenever the selection changes other than through the tree.
    /// </summary>
    public partial class Office2007View
    {
        private IOfficeIntegrationRootViewModel rootViewModel;
        private IViewSelector viewSelector;
        private bool refreshing;

        public Office2007View()
        {
            InitializeComponent();
            Tree.CommandBindings.AddRange(CreateCopyPasteCutCommandBindings());
        }

        /// <summary>
        /// Ninject calls this after construction with the root and the selector of the same
        /// editor.
        /// </summary>
        [Inject]
        public void Initialize(IOfficeIntegrationRootViewModel officeIntegrationRootViewModel, IViewSelector officeIntegrationViewSelector)
        {
            rootViewModel = officeIntegrationRootViewModel;
            viewSelector = officeIntegrationViewSelector;
            DataContext = rootViewModel;
            ((INotifyPropertyChanged)rootViewModel).PropertyChanged += HandleRootViewModelPropertyChanged;
        }

        private void HandleRootViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (refreshing)
            {
                return;
            }

            refreshing = true;
            Tree.ItemsSource = null;
            Tree.ItemsSource = rootViewModel.Children;
            refreshing = false;
            ShowSelectedItem();
        }

        private void HandleTreeSelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            var selectedItem = e.NewValue as IOfficeIntegrationViewModel;
            if (refreshing || selectedItem == null || selectedItem == rootViewModel.SelectedItem)
            {
                return;
            }

            refreshing = true;
            rootViewModel.SelectedItem = selectedItem;
            refreshing = false;
            ShowSelectedItem();
        }

        private void ShowSelectedItem()
        {
            var selectedItem = rootViewModel.SelectedItem;
            var view = selectedItem == null ? null : viewSelector.GetView(selectedItem.GetType());
            if (view == null)
            {
                Detail.Content = null;
                return;
            }

            view.AsUserControl.DataContext = selectedItem;
            Detail.Content = view.AsUserControl;
        }
    }
}
