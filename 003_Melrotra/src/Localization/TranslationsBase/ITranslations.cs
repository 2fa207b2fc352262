namespace Melrotra.Localization.TranslationsBase
{
    using System.Collections.Generic;
    using System.Globalization;
    using Melrotra.Validation.Descriptors;

    /// <summary>
    ///   The solution's translations, as the translations grid edits them.
    /// </summary>
    public interface ITranslations
    {
        IList<ITranslation> TranslationsList { get; set; }

        /// <summary>
        ///   No id may occur twice.
        /// </summary>
        IDomValidationDescriptor UniqueTranslationsDescriptor { get; }

        void Add(ITranslation translation);

        /// <summary>
        ///   Every language once, in the order of the translations' items, so that a grid can fill
        ///   its language columns by position.
        /// </summary>
        IEnumerable<CultureInfo> GetLanguages();
    }
}
