/*
 * Holds the list of translation view models shown in one set.
 */
using System.Collections.Generic;

namespace Melrotra.Components.TranslationSet
{
    public interface ITranslationSetViewModel
    {
        IList<ITranslationViewModel> Translations { get; }
    }
}
