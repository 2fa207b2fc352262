/*
 * Loads translations without a solution, starting from a user language with no built-in texts, and
 * checks that the dictionary falls back to en-GB and resolves shipped interface texts.
 * FakeEnvironment answers both the language and the solution question.
 */
using Melrotra.ApplicationCommon.Localization;
using Melrotra.Common;
using Melrotra.Localization;
using Melrotra.Localization.Engine;
using Melrotra.Localization.TranslationsBase;
using Melrotra.Solution;
using Xunit;

namespace Melrotra.Tests.Localization
{
    public class LocalizationLoaderTests
    {
        /// <summary>
        ///   German has no built-in texts, so the loader falls back to en-GB, which the shipped
        ///   English texts serve.
        /// </summary>
        [Fact]
        public void TheShippedInterfaceTextsResolveAfterLoadingWithoutSolution()
        {
            // One FakeEnvironment serves as both the language provider and the solution existence
            // checker; the two nulls are passed as they stand.
            var loader = new LocalizationLoader(
                LocalizationDictionary.Instance,
                new FakeEnvironment(),
                new RecordingLogger(),
                new OwlTranslationsSource(new XmlDocumentFromFileSystemHandler()),
                null,
                null,
                new FakeEnvironment());

            loader.Load();

            var resolver = new MultisegmentStringResolver(LocalizationDictionary.Instance);
            Assert.Equal("en-GB", LocalizationDictionary.Instance.Culture.Name);
            // Both translate segments resolve, while the colon and space between them are kept as
            // written.
            Assert.Equal("Loading translations: Print the document", resolver.Resolve("<translate>LoadingTranslations</translate>: <translate>Tooltip.Print</translate>"));
        }

        private class FakeEnvironment : IDefaultUserLanguageProvider, ISolutionExistanceChecker
        {
            public string GetLanguage()
            {
                return "1031";
            }

            public bool ExistsSolution()
            {
                // With no solution, only the shipped texts can be loaded.
                return false;
            }
        }
    }
}
