/*
 * Keeps a single translator that all lookups read. A lookup tries the qualified id, then the plain
 * id, in the given culture or Culture, and falls back to the caller's default.
 */
namespace Melrotra.Localization.Engine
{
    using System.Collections.Generic;
    using System.Globalization;

    /// <summary>
    ///   The one dictionary of the process: translations loaded through any kernel are read from
    ///   Instance by all others.
    /// </summary>
    public sealed class LocalizationDictionary : ILocalizationDictionary
    {
        private static readonly LocalizationDictionary instance = new LocalizationDictionary();

        private StringTranslator translator;

        private LocalizationDictionary()
        {
            // The culture is taken from the thread that creates the instance.
            this.Culture = CultureInfo.CurrentUICulture;
        }

        public static LocalizationDictionary Instance
        {
            get { return instance; }
        }

        public CultureInfo Culture { get; set; }

        public T GetLocalizedObject<T>(string qualifiedKey, string key, T defaultValue)
        {
            return this.GetLocalizedObject(qualifiedKey, key, defaultValue, this.Culture);
        }

        public T GetLocalizedObject<T>(string qualifiedKey, string key, T defaultValue, CultureInfo culture)
        {
            // Read once into a local, so a RegisterTranslator call in between cannot swap the
            // translator between the null check and the lookups.
            var currentTranslator = this.translator;
            string text;
            // Texts are strings, so only a T that a string converts to, such as string or object,
            // passes; for int the default comes back even when a text exists.
            if (currentTranslator != null
                && (currentTranslator.TryTranslate(qualifiedKey, culture, out text) || currentTranslator.TryTranslate(key, culture, out text))
                && (object)text is T)
            {
                return (T)(object)text;
            }

            return defaultValue;
        }

        public IDictionary<string, IDictionary<CultureInfo, T>> GetLocalizationListByType<T>()
        {
            var currentTranslator = this.translator;
            // For T of string the cast succeeds; when there is no translator or the cast fails, an
            // empty dictionary is returned, never null.
            var localizations = currentTranslator == null ? null : currentTranslator.Localizations as IDictionary<string, IDictionary<CultureInfo, T>>;
            return localizations ?? new Dictionary<string, IDictionary<CultureInfo, T>>();
        }

        public void RegisterTranslator(StringTranslator translator)
        {
            // This replaces the old translator rather than merging with it.
            this.translator = translator;
        }
    }
}
