/*
 * Smart-object settings holding the translation-set control for the label.
 */
using Melrotra.Components.TranslationSet;

namespace Melrotra.Components.SmartObjectSettings
{
    public interface ISmartObjectSettingsViewModel
    {
        ITranslationSetControl LabelTranslationSet { get; set; }
    }
}
