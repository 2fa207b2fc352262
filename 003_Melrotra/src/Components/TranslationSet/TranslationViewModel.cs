using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Melrotra.Components.TranslationSet
{
    /// <summary>
    /// One translatable text: its caption, its default and its text per language.
    /// </summary>
    public class TranslationViewModel : ITranslationViewModel
    {
        public TranslationViewModel()
        {
            Translations = new ObservableCollection<ITranslationItemViewModel>();
        }

        public string DisplayName { get; set; }

        public string TranslationValue { get; set; }

        public IList<ITranslationItemViewModel> Translations { get; private set; }
    }
}
