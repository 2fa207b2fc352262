/*
 * Pairs a WPF user control with GetPresenter, which binds a translation with default, a language
 * source and a label to it.
 */
using System.Windows.Controls;
using Melrotra.Localization.TranslationsBase;

namespace Melrotra.Components.TranslationSet
{
    public interface ITranslationSetControl
    {
        UserControl UserControl { get; }
        ITranslationSetPresenter GetPresenter(ITranslationWithDefault translation, TranslationSetControl.LanguageSource languageSource, string label);
    }
}
