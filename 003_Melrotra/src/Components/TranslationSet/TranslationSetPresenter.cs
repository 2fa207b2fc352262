/*
 * Holds a translation and the view model it is shown in. Initialize must run before Show or Save,
 * because both use the two fields it sets. Show builds one TranslationViewModel from the
 * translation and makes it the only entry of the set view model. Save walks that entry and writes
 * the edited texts back into the translation.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Melrotra.Localization.TranslationsBase;

namespace Melrotra.Components.TranslationSet
{
    /// <summary>
    /// Shows a translation with its default and one entry for each of the given languages; Save
    /// writes the default and every language's text back into the translation.
    /// </summary>
    public class TranslationSetPresenter : ITranslationSetPresenter
    {
        private readonly ITranslationSetFactory translationSetFactory;
        /// <summary>
        /// This is fixed at construction. Only these languages get entries, so text in any other
        /// language is neither shown nor overwritten by Save.
        /// </summary>
        private readonly IEnumerable<CultureInfo> languages;
        private readonly string label;
        private ITranslationWithDefault translation;
        private ITranslationSetViewModel translationSetViewModel;

        public TranslationSetPresenter(ITranslationSetFactory translationSetFactory, IEnumerable<CultureInfo> languages, string label)
        {
            this.translationSetFactory = translationSetFactory;
            this.languages = languages;
            this.label = label;
        }

        public void Initialize(ITranslationWithDefault translation, ITranslationSetViewModel translationSetViewModel)
        {
            this.translation = translation;
            this.translationSetViewModel = translationSetViewModel;
        }

        /// <summary>
        /// A language the translation has no text for starts empty.
        /// </summary>
        public void Show()
        {
            var translationViewModel = this.translationSetFactory.CreateTranslationViewModel();
            translationViewModel.DisplayName = this.label;
            translationViewModel.TranslationValue = this.translation.DefaultValue;
            foreach (var language in this.languages)
            {
                // Languages are matched by CultureInfo equality, so de-DE and de count as
                // different languages. If the same language occurs twice, the first match wins.
                var item = this.translation.TranslationItems.FirstOrDefault(translationItem => Equals(translationItem.Language, language));
                var itemViewModel = this.translationSetFactory.CreateTranslationItemViewModel();
                itemViewModel.Language = language;
                itemViewModel.DisplayName = language.DisplayName;
                // Example: with the languages en and fr and only an en item "Yes", the en entry
                // shows "Yes" and the fr entry gets an empty string.
                itemViewModel.TranslationValue = item == null ? string.Empty : item.Value;
                translationViewModel.Translations.Add(itemViewModel);
            }

            // Clearing first means a second Show replaces the entry instead of adding another, so
            // Save never sees a stale one.
            this.translationSetViewModel.Translations.Clear();
            this.translationSetViewModel.Translations.Add(translationViewModel);
        }

        public void Save()
        {
            foreach (var translationViewModel in this.translationSetViewModel.Translations)
            {
                // With more than one entry the last entry's default would win, but Show only ever
                // leaves one entry.
                this.translation.DefaultValue = translationViewModel.TranslationValue;
                foreach (var itemViewModel in translationViewModel.Translations)
                {
                    // Empty texts are written too, so clearing a field in the view passes an empty
                    // value to SetValue.
                    this.translation.SetValue(itemViewModel.Language, itemViewModel.TranslationValue);
                }
            }
        }
    }
}
