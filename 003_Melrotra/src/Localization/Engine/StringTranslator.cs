namespace Melrotra.Localization.Engine
{
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;

    /// <summary>
    ///   Texts by id, then by language.
    /// </summary>
    public class StringTranslator
    {
        public StringTranslator(IDictionary<string, IDictionary<CultureInfo, string>> localizations)
        {
            this.Localizations = localizations;
        }

        public IDictionary<string, IDictionary<CultureInfo, string>> Localizations { get; private set; }

        /// <summary>
        ///   Takes the text of the culture, else of another culture of the same language (en-US for
        ///   en-GB). An empty text counts as none.
        /// </summary>
        public bool TryTranslate(string id, CultureInfo culture, out string text)
        {
            text = null;
            IDictionary<CultureInfo, string> texts;
            if (string.IsNullOrEmpty(id) || culture == null || !this.Localizations.TryGetValue(id, out texts))
            {
                return false;
            }

            if (!texts.TryGetValue(culture, out text) || string.IsNullOrEmpty(text))
            {
                text = texts.Where(pair => pair.Key.TwoLetterISOLanguageName == culture.TwoLetterISOLanguageName)
                            .Select(pair => pair.Value)
                            .FirstOrDefault(value => !string.IsNullOrEmpty(value));
            }

            return text != null;
        }
    }
}
