/*
 * Keeps a translation's items in a list in insertion order. Add always appends. SetValue updates
 * the first item whose language equals the given culture, or appends a new item when none does.
 */
namespace Melrotra.Localization.TranslationsBase
{
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;

    public class Translation : ITranslation
    {
        private readonly List<ITranslationItem> translationItems = new List<ITranslationItem>();

        public string Id { get; set; }

        public IEnumerable<ITranslationItem> TranslationItems
        {
            get { return this.translationItems; }
        }

        public void Add(ITranslationItem translationItem)
        {
            this.translationItems.Add(translationItem);
        }

        public void SetValue(CultureInfo language, string value)
        {
            // Equals on CultureInfo compares by value, so two separately created cultures of the
            // same name match; a null language matches an item whose language is null.
            var translationItem = this.translationItems.FirstOrDefault(item => Equals(item.Language, language));
            if (translationItem == null)
            {
                this.Add(new TranslationItem { Language = language, Value = value });
            }
            else
            {
                translationItem.Value = value;
            }
        }
    }
}
