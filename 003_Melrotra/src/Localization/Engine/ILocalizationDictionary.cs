namespace Melrotra.Localization.Engine
{
    using System.Collections.Generic;
    using System.Globalization;

    /// <summary>
    ///   Looks up interface texts by id in the registered translator.
    /// </summary>
    public interface ILocalizationDictionary
    {
        /// <summary>
        ///   The language that GetLocalizedObject without a culture uses.
        /// </summary>
        CultureInfo Culture { get; set; }

        /// <summary>
        ///   The text for qualifiedKey, else for key, in Culture; defaultValue when neither has one.
        /// </summary>
        T GetLocalizedObject<T>(string qualifiedKey, string key, T defaultValue);

        T GetLocalizedObject<T>(string qualifiedKey, string key, T defaultValue, CultureInfo culture);

        /// <summary>
        ///   Every id with its texts per language, from the translator whose texts are of type T.
        /// </summary>
        IDictionary<string, IDictionary<CultureInfo, T>> GetLocalizationListByType<T>();

        /// <summary>
        ///   Replaces the translator registered before.
        /// </summary>
        void RegisterTranslator(StringTranslator translator);
    }
}
