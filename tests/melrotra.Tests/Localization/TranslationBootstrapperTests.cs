/*
 * Checks that the shipped texts reach the shared LocalizationDictionary singleton and that a
 * solution's own translations override them. The first test starts the bootstrapper as the
 * frontend does. The second composes a solution kernel, loads the solution and then runs the
 * localization loader, so a translation added before loading is among the texts merged.
 */
using System.Globalization;
using System.IO;
using System.Linq;
using Melrotra.ApplicationCommon.Localization;
using Melrotra.Localization;
using Melrotra.Localization.Engine;
using Melrotra.Localization.TranslationsBase;
using Melrotra.Solution;
using Melrotra.Tests.Solution;
using Ninject;
using Xunit;

namespace Melrotra.Tests.Localization
{
    public class TranslationBootstrapperTests
    {
        /// <summary>
        ///   The bootstrapper's own kernel, run where no solution is installed: an installed one
        ///   would take it on to the solution's .mdb translations, which need Jet (the next test
        ///   merges them with the test answering for Jet).
        /// </summary>
        [Fact]
        public void TheBootstrapperLoadsTheShippedTextsInTheFrontendLanguage()
        {
            using (var solution = new TestSolution())
            {
                // User properties are written naming a Missing.xml in the test folder, a file the
                // test never creates.
                solution.WriteUserProperties(Path.Combine(solution.Folder, "Missing.xml"));

                new TranslationBootstrapper().LoadLocalization();

                Assert.Equal("en-US", LocalizationDictionary.Instance.Culture.Name);
                Assert.Equal("Loading translations", new MultisegmentStringResolver(LocalizationDictionary.Instance).Resolve("<translate>LoadingTranslations</translate>"));
            }
        }

        [Fact]
        public void TheSolutionTextsAreMergedOverTheShippedOnes()
        {
            using (var solution = new TestSolution())
            using (var kernel = solution.CreateKernel())
            {
                var loading = new Translation { Id = "LoadingTranslations" };
                // 1033 is en-US, the dictionary's culture, so this text replaces the shipped one
                // while Tooltip.Print still resolves from the shipped texts.
                loading.SetValue(new CultureInfo(1033), "Reading the solution's texts");
                solution.Translations.Add(loading);
                kernel.Get<ISolutionHandler>().Load();

                kernel.Get<ILocalizationLoader>().Load();

                var resolver = new MultisegmentStringResolver(LocalizationDictionary.Instance);
                Assert.Equal("Reading the solution's texts: Print the document", resolver.Resolve("<translate>LoadingTranslations</translate>: <translate>Tooltip.Print</translate>"));
                // Only one database was opened: the solution's Translations.mdb.
                Assert.Equal(Path.Combine(solution.Folder, "Translations.mdb"), solution.DatabasePaths.Single());
            }
        }
    }
}
