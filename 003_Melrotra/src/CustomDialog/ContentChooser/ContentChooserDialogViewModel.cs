/*
 * Holds the state the content chooser dialog binds to: four hosted user controls, two commands,
 * the search text, flags for search visibility and progress, and the image for clearing the
 * search. Each scalar property setter stores its value and raises PropertyChanged with a cached
 * args object. The selected previewable item works differently: it raises
 * SelectedPreviewableItemChanged, carrying the new item, and no PropertyChanged. A handler with
 * the same signature as the preview presenter's HandlePreviewableItemChanged can follow that
 * event.
 */
using System;
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows.Input;
using Appccelerate.Events;
using Melrotra.PatternBase;

namespace Melrotra.CustomDialog.ContentChooser
{
    public class ContentChooserDialogViewModel : NotifyPropertyChangedImplementation, IContentChooserDialogViewModel
    {
        /// <summary>
        /// Each args object is built once per type from a property expression and reused on every
        /// raise of that property.
        /// </summary>
        private static readonly PropertyChangedEventArgs ShowSearchResultsChanged = CreatePropertyChangedEventArgs<ContentChooserDialogViewModel>(contentChooserDialogViewModel => contentChooserDialogViewModel.ShowSearchResults);
        private static readonly PropertyChangedEventArgs IsSearchingChanged = CreatePropertyChangedEventArgs<ContentChooserDialogViewModel>(contentChooserDialogViewModel => contentChooserDialogViewModel.IsSearching);
        private static readonly PropertyChangedEventArgs SearchStringChanged = CreatePropertyChangedEventArgs<ContentChooserDialogViewModel>(contentChooserDialogViewModel => contentChooserDialogViewModel.SearchString);
        private static readonly PropertyChangedEventArgs PerformClearSearchImageChanged = CreatePropertyChangedEventArgs<ContentChooserDialogViewModel>(contentChooserDialogViewModel => contentChooserDialogViewModel.PerformClearSearchImage);
        private IPreviewableContentChooserItemViewModel selectedPreviewableItem;
        private bool showSearchResults;
        private bool isSearching;
        private string searchString;
        private string performClearSearchImage;

        public event EventHandler<EventArgs<IPreviewableContentChooserItemViewModel>> SelectedPreviewableItemChanged;

        public ContentChooserDialogViewModel()
        {
            // Going through the setter means the search text starts as an empty string, not null,
            // and SearchStringChanged is raised once.
            this.SearchString = string.Empty;
        }

        /// <summary>
        /// The four control slots and the two commands raise no change notification, so they need
        /// to be assigned before the view reads them.
        /// </summary>
        public UserControl ContentChooserSource { get; set; }

        public UserControl ContentChooserSearchResults { get; set; }

        public UserControl ContentChooserTarget { get; set; }

        public UserControl ContentChooserPreview { get; set; }

        public IPreviewableContentChooserItemViewModel SelectedPreviewableItem
        {
            get
            {
                return this.selectedPreviewableItem;
            }

            // The selection event fires on every assignment, including null or the same item
            // again.
            set
            {
                this.selectedPreviewableItem = value;
                this.RaiseSelectedInsertableItemsChanged(this.selectedPreviewableItem);
            }
        }

        public ICommand UseContentCommand { get; set; }

        public ICommand PerformClearSearchCommand { get; set; }

        public string PerformClearSearchImage
        {
            get
            {
                return this.performClearSearchImage;
            }

            // This setter and the three below raise PropertyChanged even when the new value equals
            // the old one.
            set
            {
                this.performClearSearchImage = value;
                this.OnPropertyChanged(PerformClearSearchImageChanged);
            }
        }

        public string SearchString
        {
            get
            {
                return this.searchString;
            }

            set
            {
                this.searchString = value;
                this.OnPropertyChanged(SearchStringChanged);
            }
        }

        public bool ShowSearchResults
        {
            get
            {
                return this.showSearchResults;
            }

            set
            {
                this.showSearchResults = value;
                this.OnPropertyChanged(ShowSearchResultsChanged);
            }
        }

        public bool IsSearching
        {
            get
            {
                return this.isSearching;
            }

            set
            {
                this.isSearching = value;
                this.OnPropertyChanged(IsSearchingChanged);
            }
        }

        /// <summary>
        /// Passes the new item, which may be null, as the event value, and does nothing when no
        /// handler is attached.
        /// </summary>
        private void RaiseSelectedInsertableItemsChanged(IPreviewableContentChooserItemViewModel contentChooserItemViewModel)
        {
            if (SelectedPreviewableItemChanged != null)
            {
                this.SelectedPreviewableItemChanged(this, new EventArgs<IPreviewableContentChooserItemViewModel>(contentChooserItemViewModel));
            }
        }
    }
}
