/*
 * Presenter that links a translation with default to a translation-set view model.
 */
using Melrotra.Localization.TranslationsBase;
using Melrotra.PatternBase;

namespace Melrotra.Components.TranslationSet
{
    public interface ITranslationSetPresenter : IPresenter
    {
        void Initialize(ITranslationWithDefault translation, ITranslationSetViewModel translationSetViewModel);
    }
}
