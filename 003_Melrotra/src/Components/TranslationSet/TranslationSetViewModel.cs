/*
 * The list of translations a TranslationSetControl binds to. It is observable, and
 * TranslationSetPresenter.Show refills it with one entry.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Melrotra.Components.TranslationSet
{
    public class TranslationSetViewModel : ITranslationSetViewModel
    {
        public TranslationSetViewModel()
        {
            Translations = new ObservableCollection<ITranslationViewModel>();
        }

        public IList<ITranslationViewModel> Translations { get; private set; }
    }
}
