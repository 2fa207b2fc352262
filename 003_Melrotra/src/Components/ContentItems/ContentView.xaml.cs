/*
 * Shows the list of content items and, beside it, a detail panel holding the view that
 * IDetailViewSelector picks for the selected item. Ninject calls Initialize to supply the view
 * model, which becomes the DataContext, and the selector. The panel is rebuilt when the selection
 * changes and when the UpdateContentDetailView broker topic fires.
 */
using System.Windows;
using System.Windows.Controls;

using Appccelerate.EventBroker;
using Appccelerate.EventBroker.Handlers;

using Ninject;

using Melrotra.Common;
using Melrotra.PatternBase;

namespace Melrotra.Components.ContentItems
{
    /// <summary>
    /// Interaction logic for ContentView.xaml
    /// </summary>
    public partial class ContentView : ComponentViewBase
    {
        #region Fields (2) 

        private IContentViewModel contentViewModel;
        private IDetailViewSelector viewSelector;

        #endregion Fields 

        #region Constructors (1) 

        public ContentView()
        {
            InitializeComponent();
        }

        #endregion Constructors 

        #region Properties (2)

        public static int IconImageSize
        {
            get { return 16; }
        }

        public static string ConverterValidationStatus
        {
            get { return "Default"; }
        }

        #endregion Properties 

        #region Methods (7) 

        // Public Methods (2) 

        [Inject]
        public void Initialize(IContentViewModel rootConnectorsViewModel, IDetailViewSelector viewSelector)
        {
            contentViewModel = rootConnectorsViewModel;
            this.viewSelector = viewSelector;
            DataContext = contentViewModel;
        }

        /// <summary>
        /// OnUserInterface runs this handler on the UI thread, which it needs because it replaces
        /// controls in the panel.
        /// </summary>
        [EventSubscription("UpdateContentDetailView", typeof(OnUserInterface))]
        public void UpdateDetailView(object sender, System.EventArgs eventArgs)
        {
            UpdateDetailView(contentViewModel.SelectedItem);
        }

        // Private Methods (5) 

        private void HandleSelectedItemChanged(object sender, SelectionChangedEventArgs e)
        {
            // A change that adds nothing, or adds something other than a content item, is ignored;
            // otherwise the item's document is opened and embedded before its detail view is
            // shown.
            if (e.AddedItems.Count == 0)
                return;
            if (!(e.AddedItems[0] is IContentItemViewModel))
                return;
            var selectedViewModel = e.AddedItems[0].CastTo<IContentItemViewModel>();
            selectedViewModel.OpenAndEmbedContent();
            UpdateDetailView(selectedViewModel);
        }

        private void UpdateDetailView(IContentItemViewModel selectedViewModel)
        {
            // The panel is always emptied first, so a null selection leaves it blank.
            ClearDetailView();
            if (selectedViewModel == null)
                return;
            contentViewModel.SelectedItem = selectedViewModel;
            AddViewToDetailView(selectedViewModel);
        }

        private void AddViewToDetailView(IContentItemViewModel viewModel)
        {
            var view = viewSelector.GetView(viewModel);
            // The view gets the item as its DataContext before it is added to the panel.
            view.AsUserControl.DataContext = viewModel;
            detailView.Children.Add(view.AsUserControl);
        }

        private void ClearDetailView()
        {
            detailView.Children.Clear();
        }

        #endregion Methods 
    }
}
