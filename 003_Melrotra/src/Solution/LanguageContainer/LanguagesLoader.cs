using System.Collections.Generic;
using System.Globalization;
using Ninject;

namespace Melrotra.Solution.LanguageContainer
{
    public class LanguagesLoader : ILanguagesLoader
    {
        private readonly ILanguages languages;
        private readonly ILanguagesSource languagesSource;
        private readonly ISolutionContentPathProvider languagePathProvider;

        public LanguagesLoader(ILanguages languages, ILanguagesSource languagesSource, [Named("LanguagePathProvider")] ISolutionContentPathProvider languagePathProvider)
        {
            this.languages = languages;
            this.languagesSource = languagesSource;
            this.languagePathProvider = languagePathProvider;
        }

        /// <summary>
        /// The loader clears the lists before filling them, so running it again replaces the languages
        /// in the lists.
        /// </summary>
        public void Load()
        {
            // The path is read once and used for both queries.
            string path = languagePathProvider.Path;

            // The shared lists are emptied first, so loading again does not add duplicates.
            languages.UsedApplicationLanguages.Clear();
            languages.UsedDocumentLanguages.Clear();
            IList<CultureInfo> applicationLanguages = languagesSource.LoadUsedApplicationLanguages(path);
            foreach (CultureInfo applicationLanguage in applicationLanguages)
            {
                languages.UsedApplicationLanguages.Add(applicationLanguage);
            }

            IList<CultureInfo> documentLanguages = languagesSource.LoadUsedDocumentLanguages(path);
            foreach (CultureInfo documentLanguage in documentLanguages)
            {
                languages.UsedDocumentLanguages.Add(documentLanguage);
            }            
        }
    }
}
