using System.Globalization;

namespace Melrotra.Components.TranslationSet
{
    /// <summary>
    /// The text of a translation in one language, as the control edits it.
    /// </summary>
    public class TranslationItemViewModel : ITranslationItemViewModel
    {
        public CultureInfo Language { get; set; }

        public string DisplayName { get; set; }

        public string TranslationValue { get; set; }
    }
}
