/*
 * Extension methods that fill a caller's dictionary with a localized display string for each of
 * nine PaperSize values and for both Orientation values. Each value is looked up in the given
 * ILocalizationDictionary with three strings and added with IDictionary.Add, so the methods expect
 * a dictionary that does not yet hold any of those keys.
 */
using System.Collections.Generic;
using Melrotra.Localization.Engine;
using Melrotra.Solution.Word;

namespace Melrotra.Solution.Components
{
    /// <summary>
    /// Helper class for populating dictionaries containing paper sizes.
    /// </summary>
    public static class DictionaryWithPaperSizePopulater
    {
        /// <summary>
        /// Populates the with paper sizes from the localization dictionary.
        /// </summary>
        /// <param name="dictionaryToPopulate">The dictionary to populate.</param>
        /// <param name="localizationDictionary">The localization dictionary.</param>
        public static void PopulateWithPaperSize(this IDictionary<PaperSize, string> dictionaryToPopulate, ILocalizationDictionary localizationDictionary)
        {
            // IDictionary.Add throws ArgumentException when the key already exists. Calling this
            // twice on the same dictionary, or on one already holding any of these sizes,
            // therefore fails partway, and the entries added before the failure stay in place.
            dictionaryToPopulate.Add(PaperSize.A4, localizationDictionary.GetLocalizedObject<string>("PaperSize.A4", "A4", "A4"));
            dictionaryToPopulate.Add(PaperSize.A3, localizationDictionary.GetLocalizedObject<string>("PaperSize.A3", "A3", "A3"));
            dictionaryToPopulate.Add(PaperSize.A5, localizationDictionary.GetLocalizedObject<string>("PaperSize.A5", "A5", "A5"));
            dictionaryToPopulate.Add(PaperSize.Legal, localizationDictionary.GetLocalizedObject<string>("PaperSize.Legal", "Legal", "Legal"));
            // The enum member is Letter, but both lookup strings say UsLetter and the third string
            // is "US letter"; these strings do not follow the enum name, so keep them unchanged if
            // the enum member is renamed.
            dictionaryToPopulate.Add(PaperSize.Letter, localizationDictionary.GetLocalizedObject<string>("PaperSize.UsLetter", "UsLetter", "US letter"));
            // For the envelopes, the second and third strings differ in form, for example
            // "EnvelopeC3" and "C3 envelope".
            dictionaryToPopulate.Add(PaperSize.EnvelopeC3, localizationDictionary.GetLocalizedObject<string>("PaperSize.EnvelopeC3", "EnvelopeC3", "C3 envelope"));
            dictionaryToPopulate.Add(PaperSize.EnvelopeC4, localizationDictionary.GetLocalizedObject<string>("PaperSize.EnvelopeC4", "EnvelopeC4", "C4 envelope"));
            dictionaryToPopulate.Add(PaperSize.EnvelopeC5, localizationDictionary.GetLocalizedObject<string>("PaperSize.EnvelopeC5", "EnvelopeC5", "C5 envelope"));
            dictionaryToPopulate.Add(PaperSize.EnvelopeC6, localizationDictionary.GetLocalizedObject<string>("PaperSize.EnvelopeC6", "EnvelopeC6", "C6 envelope"));
        }

        /// <summary>
        /// Populates the dictionary with the orientations from the localization dictionary.
        /// </summary>
        /// <param name="dictionaryToPopulate">The dictionary to populate.</param>
        /// <param name="localizationDictionary">The localization dictionary.</param>
        public static void PopulateWithOrientation(this IDictionary<Orientation, string> dictionaryToPopulate, ILocalizationDictionary localizationDictionary)
        {
            // The same Add rule applies as for paper sizes: an existing Portrait or Landscape key
            // makes this throw.
            dictionaryToPopulate.Add(Orientation.Portrait, localizationDictionary.GetLocalizedObject<string>("Orientation.Portrait", "Portrait", "Portrait"));
            dictionaryToPopulate.Add(Orientation.Landscape, localizationDictionary.GetLocalizedObject<string>("Orientation.Landscape", "Landscape", "Landscape"));
        }
    }
}
