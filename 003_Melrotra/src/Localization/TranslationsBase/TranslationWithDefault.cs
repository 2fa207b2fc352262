/*
 * A Translation that also carries the text used as its default.
 */
namespace Melrotra.Localization.TranslationsBase
{
    public class TranslationWithDefault : Translation, ITranslationWithDefault
    {
        public string DefaultValue { get; set; }
    }
}
