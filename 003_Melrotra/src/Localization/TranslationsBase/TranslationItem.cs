/*
 * A plain holder of one language's culture and its text, with no checks.
 */
namespace Melrotra.Localization.TranslationsBase
{
    using System.Globalization;

    public class TranslationItem : ITranslationItem
    {
        public CultureInfo Language { get; set; }

        public string Value { get; set; }
    }
}
