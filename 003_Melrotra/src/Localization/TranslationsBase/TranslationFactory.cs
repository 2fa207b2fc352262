/*
 * Each call returns a new, empty instance: a Translations with an empty list, or a Translation or
 * TranslationWithDefault with no items.
 */
namespace Melrotra.Localization.TranslationsBase
{
    public class TranslationFactory : ITranslationFactory
    {
        public ITranslations CreateTranslations()
        {
            return new Translations();
        }

        public ITranslation CreateTranslation()
        {
            return new Translation();
        }

        public ITranslationWithDefault CreateTranslationWithDefault()
        {
            return new TranslationWithDefault();
        }
    }
}
