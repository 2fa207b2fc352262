/*
 * Creates empty translation lists, single translations and translations with a default.
 */
namespace Melrotra.Localization.TranslationsBase
{
    public interface ITranslationFactory
    {
        ITranslations CreateTranslations();

        ITranslation CreateTranslation();

        ITranslationWithDefault CreateTranslationWithDefault();
    }
}
