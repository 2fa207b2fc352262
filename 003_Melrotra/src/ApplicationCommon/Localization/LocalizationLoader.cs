/*
 * Builds the application's string translator at start-up and sets the dictionary's active culture.
 * Load first collects default translations from a file beside the executable, then customer
 * translations from the solution if one exists. The list is merged by translation Id and culture
 * in that order, so later entries win. The merged map is wrapped in a StringTranslator and
 * registered on the localization dictionary. The culture comes from matching the user's language
 * LCID against the first collected translation, with en-GB as the fallback.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Ninject;
using Melrotra.Common;
using Melrotra.Localization;
using Melrotra.Localization.Engine;
using Melrotra.Localization.TranslationsBase;
using Melrotra.Solution;

namespace Melrotra.ApplicationCommon.Localization
{
    public class LocalizationLoader : ILocalizationLoader
    {
        private readonly ILocalizationDictionary localizationDictionary;
        private readonly IDefaultUserLanguageProvider defaultUserLanguageProvider;
        private readonly ILegacyLogger logger;
        private readonly IUserInterfaceTranslationsSource userInterfaceTranslationsSource;
        private readonly ITranslationsSource translationsSource;
        private readonly ISolutionContentPathProvider translationsPathProvider;
        private readonly ISolutionExistanceChecker solutionExistanceChecker;

        public LocalizationLoader(ILocalizationDictionary localizationDictionary,
                                  IDefaultUserLanguageProvider defaultUserLanguageProvider,
                                  ILegacyLogger logger,
                                  IUserInterfaceTranslationsSource userInterfaceTranslationsSource,
                                  ITranslationsSource translationsSource,
                                  [Named("TranslationsPathProvider")]ISolutionContentPathProvider translationsPathProvider,
                                  ISolutionExistanceChecker solutionExistanceChecker)
        {
            this.localizationDictionary = localizationDictionary;
            this.defaultUserLanguageProvider = defaultUserLanguageProvider;
            this.logger = logger;
            this.userInterfaceTranslationsSource = userInterfaceTranslationsSource;
            this.translationsSource = translationsSource;
            this.translationsPathProvider = translationsPathProvider;
            this.solutionExistanceChecker = solutionExistanceChecker;
        }

        public void Load()
        {
            var translations = new List<ITranslation>();
            // Default translations must go into the list before customer ones: the merge applies
            // entries in list order, so swapping these calls would let defaults overwrite customer
            // text.
            AddDefaultTranslations(translations);
            AddCustomerTranslations(translations);

            var translator = new StringTranslator(GetMergedLocalizations(translations));
            localizationDictionary.RegisterTranslator(translator);
            // The culture is derived from the unmerged list, so it depends on which translation
            // comes first rather than on the merged map.
            localizationDictionary.Culture = GetCulture(translations);
        }

        /// <summary>
        /// Maps each translation Id to a culture-to-text dictionary. Example: default "Save"
        /// {en-GB: "Save", de-DE: "Speichern"} followed by customer "Save" {en-GB: "Store"} gives
        /// "Save" {en-GB: "Store", de-DE: "Speichern"}. An empty list gives an empty map.
        /// </summary>
        private static IDictionary<string, IDictionary<CultureInfo, string>> GetMergedLocalizations(IEnumerable<ITranslation> translations)
        {
            var result = new Dictionary<string, IDictionary<CultureInfo, string>>();
            foreach (var translation in translations)
            {
                AddOrMergeTranslation(translation, result);
            }

            return result;
        }

        private static void AddOrMergeTranslation(ITranslation translation, IDictionary<string, IDictionary<CultureInfo, string>> result)
        {
            // ToDictionary throws ArgumentException if one translation lists the same culture
            // twice, so each translation may hold at most one item per language.
            var newTranslations = translation.TranslationItems.ToDictionary(translationItem => translationItem.Language,
                                                                            translationItem => translationItem.Value);
            if (result.ContainsKey(translation.Id))
            {
                var existingTranslations = result[translation.Id];
                MergeToExistingLanguage(newTranslations, existingTranslations);
            }
            else
            {
                // The first translation seen for an Id contributes its own dictionary, and later
                // translations with that Id modify it in place.
                result.Add(translation.Id, newTranslations);
            }
        }

        private static void MergeToExistingLanguage(Dictionary<CultureInfo, string> translationsToMerge, IDictionary<CultureInfo, string> language)
        {
            foreach (var translationToMerge in translationsToMerge)
            {
                OverrideOrAddTranslationValue(translationToMerge, language);
            }
        }

        /// <summary>
        /// A later value replaces an existing one for the same culture, and new cultures are added.
        /// </summary>
        private static void OverrideOrAddTranslationValue(KeyValuePair<CultureInfo, string> translationToMerge, IDictionary<CultureInfo, string> existingTranslations)
        {
            if (existingTranslations.ContainsKey(translationToMerge.Key))
            {
                existingTranslations[translationToMerge.Key] = translationToMerge.Value;
            }
            else
            {
                existingTranslations.Add(translationToMerge.Key, translationToMerge.Value);
            }
        }

        private void AddDefaultTranslations(List<ITranslation> translations)
        {
            translations.AddRange(userInterfaceTranslationsSource.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "localizations.owl")));
        }

        private void AddCustomerTranslations(List<ITranslation> translations)
        {
            if (solutionExistanceChecker.ExistsSolution())
            {
                translations.AddRange(translationsSource.Load(translationsPathProvider.Path));
            }
        }

        private CultureInfo GetCulture(ICollection<ITranslation> translations)
        {
            int frontendLanguageLcid;
            // The provider's language string must be a decimal LCID; a value that int.TryParse
            // rejects goes straight to the fallback.
            var parseSuccessful = int.TryParse(defaultUserLanguageProvider.GetLanguage(), out frontendLanguageLcid);
            if (parseSuccessful && translations.Count > 0)
            {
                var firstTranslation = translations.First();
                // Only the first translation is searched, so the chosen culture must appear among
                // its items. For example, a provider value of "1031" returns a CultureInfo only if
                // that translation has an item whose LCID is 1031.
                var matchingTranslationItem = firstTranslation.TranslationItems.Where(firstTranslationItem => firstTranslationItem.Language.LCID == frontendLanguageLcid).FirstOrDefault();
                if (matchingTranslationItem != null)
                {
                    return matchingTranslationItem.Language;
                }
            }

            // Reached when parsing fails, when no translations were collected, or when the first
            // translation has no item for the LCID.
            logger.Warn(string.Format("No matching culture for LCID {0} found. Use fallback culture en-gb", frontendLanguageLcid));
            return new CultureInfo("en-GB");
        }
    }
}
