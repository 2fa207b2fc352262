/*
 * One translatable entry: display name, value, and a list of per-language translation items.
 */
using System.Collections.Generic;

namespace Melrotra.Components.TranslationSet
{
    public interface ITranslationViewModel
    {
        string DisplayName { get; set; }
        string TranslationValue { get; set; }
        IList<ITranslationItemViewModel> Translations { get; }
    }
}
