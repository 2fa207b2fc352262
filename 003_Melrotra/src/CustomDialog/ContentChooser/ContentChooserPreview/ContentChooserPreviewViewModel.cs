/*
 * Holds the item being previewed and derives whether thumbnails are shown or a localized message.
 * Setting PreviewableItem moves the thumbnail collection handler from the old item to the new one,
 * updates HasPreview, raises change notifications, and publishes PreviewChanged on the event
 * broker. ViewPreview and NoPreviewLabel are computed on each read. They are re-announced whenever
 * HasPreview is set or the observed thumbnail collection changes.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using Appccelerate.EventBroker;
using Melrotra.Localization.Engine;
using Melrotra.PatternBase;
using Melrotra.Localization;

namespace Melrotra.CustomDialog.ContentChooser.ContentChooserPreview
{
    public class ContentChooserPreviewViewModel : NotifyPropertyChangedImplementation, IContentChooserPreviewViewModel
    {
        private static readonly PropertyChangedEventArgs PreviewableItemChanged = CreatePropertyChangedEventArgs<ContentChooserPreviewViewModel>(contentChooserPreviewViewModel => contentChooserPreviewViewModel.PreviewableItem);
        private static readonly PropertyChangedEventArgs HasPreviewChanged = CreatePropertyChangedEventArgs<ContentChooserPreviewViewModel>(contentChooserPreviewViewModel => contentChooserPreviewViewModel.HasPreview);
        private static readonly PropertyChangedEventArgs ViewPreviewChanged = CreatePropertyChangedEventArgs<ContentChooserPreviewViewModel>(contentChooserPreviewViewModel => contentChooserPreviewViewModel.ViewPreview);
        private static readonly PropertyChangedEventArgs NoPreviewLabelChanged = CreatePropertyChangedEventArgs<ContentChooserPreviewViewModel>(contentChooserPreviewViewModel => contentChooserPreviewViewModel.NoPreviewLabel);
        private readonly ILocalizationDictionary localizationDictionary;
        private IPreviewableContentChooserItemViewModel previewableItem;
        private bool hasPreview;

        /// <summary>
        /// Published on the broker topic with a null sender and empty args, so subscribers learn
        /// only that the preview changed.
        /// </summary>
        [EventPublication("PreviewChangedTopicName")]
        public event EventHandler PreviewChanged;

        public ContentChooserPreviewViewModel(ILocalizationDictionary localizationDictionary)
        {
            this.localizationDictionary = localizationDictionary;
        }

        public IPreviewableContentChooserItemViewModel PreviewableItem
        {
            get
            {
                return this.previewableItem;
            }

            set
            {
                // Detaching must come before the field changes, because ObserveThumbnails reads
                // the field to find the collection. Otherwise the handler would stay on the old
                // item's collection, which would keep raising notifications here and keep this
                // object reachable from it.
                this.ObserveThumbnails(false);
                this.previewableItem = value;
                this.ObserveThumbnails(true);
                // HasPreview means only that an item is selected; it says nothing about whether
                // thumbnails exist.
                this.HasPreview = this.previewableItem != null;
                this.OnPropertyChanged(PreviewableItemChanged);
                this.RaisePreviewChanged();
            }
        }

        public bool HasPreview
        {
            get
            {
                return this.hasPreview;
            }

            set
            {
                this.hasPreview = value;
                this.OnPropertyChanged(HasPreviewChanged);
                this.OnPropertyChanged(ViewPreviewChanged);
                this.OnPropertyChanged(NoPreviewLabelChanged);
            }
        }

        public bool ViewPreview
        {
            get
            {
                // This relies on HasPreview being true only while PreviewableItem and its
                // Thumbnails are non-null, which holds when HasPreview is set through
                // PreviewableItem.
                return this.hasPreview && this.PreviewableItem.Thumbnails.Any();
            }
        }

        /// <summary>
        /// There are three cases: no item gives "select a file", an item with no thumbnails gives
        /// "no preview available", and an item with at least one thumbnail gives an empty string.
        /// </summary>
        public string NoPreviewLabel
        {
            get
            {
                if (this.hasPreview)
                {
                    if (!this.PreviewableItem.Thumbnails.Any())
                    {
                        return this.localizationDictionary.GetLocalizedObject<string>("ContentChooserPreviewView.NoPreviewAvailable", "NoPreviewAvailable", "No preview available.");
                    }

                    return string.Empty;
                }

                return this.localizationDictionary.GetLocalizedObject<string>("ContentChooserPreviewView.SelectAFileToPreview", "SelectAFileToPreview", "Select a file to preview.");
            }
        }

        /// <summary>
        /// Thumbnails arrive one by one after the item is set, so each arrival refreshes the
        /// properties derived from them.
        /// </summary>
        private void ObserveThumbnails(bool observe)
        {
            // Only collections that implement INotifyCollectionChanged are observed. For a null
            // item or any other collection type this does nothing, and the derived properties then
            // refresh only when the item itself changes.
            var thumbnails = this.previewableItem == null ? null : this.previewableItem.Thumbnails as INotifyCollectionChanged;
            if (thumbnails == null)
            {
                return;
            }

            if (observe)
            {
                thumbnails.CollectionChanged += this.HandleThumbnailsChanged;
            }
            else
            {
                thumbnails.CollectionChanged -= this.HandleThumbnailsChanged;
            }
        }

        /// <summary>
        /// Any add, remove or reset re-announces both derived properties. For example, the first
        /// thumbnail arriving turns ViewPreview true and the label empty.
        /// </summary>
        private void HandleThumbnailsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            this.OnPropertyChanged(ViewPreviewChanged);
            this.OnPropertyChanged(NoPreviewLabelChanged);
        }

        private void RaisePreviewChanged()
        {
            if (this.PreviewChanged != null)
            {
                this.PreviewChanged(null, EventArgs.Empty);
            }
        }
    }
}
