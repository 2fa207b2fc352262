/*
 * Creates the translation-set control and the view models for translations and their items.
 */
namespace Melrotra.Components.TranslationSet
{
    public interface ITranslationSetFactory
    {
        ITranslationSetControl CreateTranslationSetControl();
        ITranslationViewModel CreateTranslationViewModel();
        ITranslationItemViewModel CreateTranslationItemViewModel();
    }
}
