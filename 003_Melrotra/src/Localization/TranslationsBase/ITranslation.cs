namespace Melrotra.Localization.TranslationsBase
{
    using System.Collections.Generic;
    using System.Globalization;

    /// <summary>
    ///   One text id with its texts per language, in the order they were added.
    /// </summary>
    public interface ITranslation
    {
        string Id { get; set; }

        IEnumerable<ITranslationItem> TranslationItems { get; }

        void Add(ITranslationItem translationItem);

        /// <summary>
        ///   Changes the text of the language, or adds the language at the end.
        /// </summary>
        void SetValue(CultureInfo language, string value);
    }
}
