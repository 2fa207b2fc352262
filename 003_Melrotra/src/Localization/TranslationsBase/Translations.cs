/*
 * Holds the translations in a list and checks that their ids are unique through a descriptor
 * created once in the constructor.
 */
namespace Melrotra.Localization.TranslationsBase
{
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using Melrotra.Validation.Descriptors;

    public class Translations : ITranslations
    {
        public Translations()
        {
            this.TranslationsList = new List<ITranslation>();
            // The lambda reads TranslationsList each time it runs, so the descriptor also sees a
            // list assigned later through the setter.
            this.UniqueTranslationsDescriptor = new UniqueElementsDescriptor(() => this.TranslationsList.Select(translation => translation.Id));
        }

        public IList<ITranslation> TranslationsList { get; set; }

        public IDomValidationDescriptor UniqueTranslationsDescriptor { get; private set; }

        public void Add(ITranslation translation)
        {
            this.TranslationsList.Add(translation);
        }

        public IEnumerable<CultureInfo> GetLanguages()
        {
            // Languages come in the order they are first met across all translations' items;
            // ToList takes the result at the time of the call.
            return this.TranslationsList.SelectMany(translation => translation.TranslationItems).Select(item => item.Language).Distinct().ToList();
        }
    }
}
