/*
 * One translation of a value: its culture, a display name and the translated text.
 */
using System.Globalization;

namespace Melrotra.Components.TranslationSet
{
    public interface ITranslationItemViewModel
    {
        CultureInfo Language { get; set; }
        string DisplayName { get; set; }
        string TranslationValue { get; set; }
    }
}
