namespace Melrotra.Localization.TranslationsBase
{
    using System.Globalization;

    /// <summary>
    ///   The text of a translation in one language.
    /// </summary>
    public interface ITranslationItem
    {
        CultureInfo Language { get; set; }

        string Value { get; set; }
    }
}
