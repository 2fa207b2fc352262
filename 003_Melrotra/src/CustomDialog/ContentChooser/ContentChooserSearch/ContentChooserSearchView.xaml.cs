/*
 * Tracks which search results are selected, republishes the current one as selected-item and
 * previewable-item events, and reports double-clicks on items that are not folders. It also saves
 * the widths of the first two grid columns to an XML settings element and restores them from it.
 * The view model given to the constructor only becomes the data context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Appccelerate.Events;
using Melrotra.Common;
using Melrotra.PatternBase;

namespace Melrotra.CustomDialog.ContentChooser.ContentChooserSearch
{
    public partial class ContentChooserSearchView : IContentChooserSearchView, IUiElementSavableSettings
    {
        /// <summary>
        /// Kept in the order the list adds items; the last entry counts as the current selection,
        /// and a removal drops the item wherever it sits.
        /// </summary>
        private readonly IList<IContentChooserItemViewModel> selectedItems;

        public event EventHandler<EventArgs<IContentChooserItemViewModel>> ContentItemDoubleClicked;
        public event EventHandler<EventArgs<IContentChooserItemViewModel>> SelectedItemChanged;
        public event EventHandler<EventArgs<IPreviewableContentChooserItemViewModel>> SelectedPreviewableItemChanged;

        public ContentChooserSearchView(IContentChooserSearchViewModel viewModel)
            : base()
        {
            InitializeComponent();
            DataContext = viewModel;
            selectedItems = new List<IContentChooserItemViewModel>();
        }

        public System.Windows.Controls.UserControl AsUserControl
        {
            get { return this; }
        }

        public string GetUiElementId
        {
            get { return Name; }
        }

        public void GetSettings(System.Xml.Linq.XElement settings)
        {
            // Convert.ToInt32 rounds each width to a whole number, so 120.6 is stored as "121".
            settings.SetElementValue("Width1", Convert.ToInt32(searchResultsListView.View.CastTo<System.Windows.Controls.GridView>().Columns[0].Width).ToString());
            settings.SetElementValue("Width2", Convert.ToInt32(searchResultsListView.View.CastTo<System.Windows.Controls.GridView>().Columns[1].Width).ToString());
        }

        public void SetSettings(System.Xml.Linq.XElement settings)
        {
            // Keeps the same pairing as GetSettings: Width1 is the first column and Width2 the
            // second.
            searchResultsListView.View.CastTo<System.Windows.Controls.GridView>().Columns[0].Width = settings.GetChildElementValueAsIntDefaultZero("Width1");
            searchResultsListView.View.CastTo<System.Windows.Controls.GridView>().Columns[1].Width = settings.GetChildElementValueAsIntDefaultZero("Width2");
        }

        private void HandleSelectedItemChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            foreach (var item in e.AddedItems)
                selectedItems.Add(item.CastTo<IContentChooserItemViewModel>());

            foreach (var item in e.RemovedItems)
                selectedItems.Remove(item.CastTo<IContentChooserItemViewModel>());

            // Example: selecting A and then adding B gives [A, B] and raises B; deselecting B
            // leaves [A] and raises A; an empty list raises null.
            var selectedItem = selectedItems.LastOrDefault();
            RaiseSelectedItemChanged(selectedItem);
        }

        private void HandleGotFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            // Raises the current selection again on focus, so listeners receive it even when the
            // selection has not changed.
            RaiseSelectedItemChanged(selectedItems.LastOrDefault());
        }

        private void RaiseSelectedItemChanged(IContentChooserItemViewModel contentChooserSourceItemViewModel)
        {
            if (SelectedItemChanged != null)
                SelectedItemChanged(this, new EventArgs<IContentChooserItemViewModel>(contentChooserSourceItemViewModel));

            // Previewable listeners get null when the item is not previewable or nothing is
            // selected.
            if (SelectedPreviewableItemChanged != null)
                if (contentChooserSourceItemViewModel is IPreviewableContentChooserItemViewModel)
                    SelectedPreviewableItemChanged(this, new EventArgs<IPreviewableContentChooserItemViewModel>(contentChooserSourceItemViewModel.CastTo<IPreviewableContentChooserItemViewModel>()));
                else
                    SelectedPreviewableItemChanged(this, new EventArgs<IPreviewableContentChooserItemViewModel>(null));
        }

        private void HandleItemDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (ContentItemDoubleClicked != null)
            {
                // Takes the first tracked item, not the last one that the selection events report;
                // a folder or an empty selection raises nothing.
                var targetContentItem = selectedItems.FirstOrDefault();
                if (targetContentItem != null && !targetContentItem.IsFolder)
                    ContentItemDoubleClicked(this, new EventArgs<IContentChooserItemViewModel>(targetContentItem));
            }
        }
    }
}
