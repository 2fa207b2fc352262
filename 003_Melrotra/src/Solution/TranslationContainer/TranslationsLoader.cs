/*
 * Fills the shared translations from the translations source when solution content is loaded. The
 * file path is taken from the provider registered under the name "TranslationsPathProvider".
 */
using Melrotra.Localization.TranslationsBase;
using Ninject;

namespace Melrotra.Solution.TranslationContainer
{
    public class TranslationsLoader : ITranslationsLoader, ISolutionContentLoader
    {
        private readonly ITranslationsSource translationsSource;
        private readonly ISolutionContentPathProvider translationsPathProvider;
        private readonly ITranslations translations;

        public TranslationsLoader(ITranslations destination, ITranslationsSource source, [Named("TranslationsPathProvider")] ISolutionContentPathProvider translationsPathProvider)
        {
            translations = destination;
            translationsSource = source;
            this.translationsPathProvider = translationsPathProvider;
        }

        public void Load()
        {
            // The path is read at load time, and the loaded list replaces the existing one rather
            // than being merged into it.
            translations.TranslationsList = translationsSource.Load(translationsPathProvider.Path);
        }
    }
}
