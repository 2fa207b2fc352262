namespace Melrotra.Components.Translations
{
    /// <summary>
    /// The translations grid's language columns: a column named by an LCID, e.g. "1031", and the
    /// display name of its culture, both ways.
    /// </summary>
    public class TranslationsLanguageConverter : LanguageConverter
    {
    }
}
