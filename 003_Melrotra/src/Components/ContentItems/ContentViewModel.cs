/*
 * Holds the content item view models for the content component, tracks which one is selected and
 * raises a change notification each time the selection is set. The same object also acts as the
 * default language provider: it finds the first child flagged IsDefault and builds a caption from
 * a localized word plus that child's culture display name. Disposing it disposes every child in
 * Children, and nothing else in the class releases them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using Melrotra.Localization;
using Melrotra.Localization.Engine;
using Melrotra.Common.StringExtensions;
using Melrotra.PatternBase;

namespace Melrotra.Components.ContentItems
{
    public sealed class ContentViewModel : NotifyPropertyChangedImplementation, IContentViewModel, IDisposable, IDefaultLanguageProvider
    {
        /// <summary>
        /// Built once in the static constructor from the SelectedItem expression and reused for
        /// every selection change.
        /// </summary>
        private static readonly System.ComponentModel.PropertyChangedEventArgs SelectedContentItemBindingChangedEventArgs;
        private readonly ILocalizationDictionary localizationDictionary;
        private IContentItemViewModel selectedItem;

        public ContentViewModel(ILocalizationDictionary localizationDictionary)
        {
            this.localizationDictionary = localizationDictionary;
            Children = new ObservableCollection<IContentItemViewModel>();
        }

        public IList<IContentItemViewModel> Children { get; private set; }

        public IContentItemViewModel SelectedItem
        {
            get { return selectedItem; }
            set
            {
                // There is no equality check, so assigning the same item again still raises the
                // notification.
                selectedItem = value; 
                OnPropertyChanged(SelectedContentItemBindingChangedEventArgs);
            }
        }

        static ContentViewModel()
        {
            SelectedContentItemBindingChangedEventArgs = CreatePropertyChangedEventArgs<ContentViewModel>(x => x.SelectedItem);
        }

        public string GetDefaultLanguageCaption()
        {
            var defaultLanguageCaption = string.Empty;
            // Only the first child with IsDefault set counts; SetDefaultCommand clears all flags
            // before setting one, which keeps it to at most one.
            var defaultContentItemViewModel = Children.Where(item => item.IsDefault).FirstOrDefault();

            if (defaultContentItemViewModel != null)
            {
                // LanguageId is a string turned into an integer culture identifier by
                // ToIntegerFallbackZero, e.g. "1033" becomes 1033 before the CultureInfo lookup.
                defaultLanguageCaption = new CultureInfo(defaultContentItemViewModel.LanguageId.ToIntegerFallbackZero()).DisplayName;
            }

            // With no default child the caption stays empty, so the result is the localized word
            // followed by empty parentheses, e.g. "Default ()".
            return string.Format("{0} ({1})", localizationDictionary.GetLocalizedObject<string>("ContentComponent.Default", "Default", "Default"), defaultLanguageCaption); 
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes each child but leaves them in Children.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (var contentItemViewModel in Children)
                {
                    contentItemViewModel.Dispose();
                }
            }
        }
    }
}
