/*
 * Writes the shared translations back to the translations source when solution content is saved,
 * using the path from the named "TranslationsPathProvider".
 */
using System.Linq;
using Melrotra.Localization.TranslationsBase;
using Ninject;

namespace Melrotra.Solution.TranslationContainer
{
    public class TranslationsSaver : ITranslationsSaver, ISolutionContentSaver
    {
        private readonly ITranslations translations;
        private readonly ITranslationsSource translationsSource;
        private readonly ISolutionContentPathProvider pathProvider;

        public TranslationsSaver(ITranslations translations, ITranslationsSource translationsSource, [Named("TranslationsPathProvider")] ISolutionContentPathProvider pathProvider) 
        {
            this.translations = translations;
            this.translationsSource = translationsSource;
            this.pathProvider = pathProvider;
        }

        public void Save()
        {
            // When the list is empty, nothing is written at all.
            if(translations.TranslationsList.Any())
                translationsSource.Save(translations,pathProvider.Path);
        }
    }
}
