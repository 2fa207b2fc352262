using System.Windows.Controls;
using Melrotra.Localization.TranslationsBase;
using Melrotra.Solution.LanguageContainer;

namespace Melrotra.Components.TranslationSet
{
    /// <summary>
    /// Edits one translation: its default and its text in each language of the chosen source.
    /// </summary>
    public partial class TranslationSetControl : UserControl, ITranslationSetControl
    {
        private readonly ITranslationSetFactory translationSetFactory;
        private readonly ILanguages languages;

        public TranslationSetControl(ITranslationSetFactory translationSetFactory, ILanguages languages)
        {
            InitializeComponent();
            this.translationSetFactory = translationSetFactory;
            this.languages = languages;
        }

        /// <summary>
        /// The languages the solution uses for the user interface or for documents.
        /// </summary>
        public enum LanguageSource
        {
            ApplicationLanguages,
            DocumentLanguages
        }

        public UserControl UserControl
        {
            get { return this; }
        }

        /// <summary>
        /// The control shows the presenter's view model; Show fills it, Save writes it back.
        /// </summary>
        public ITranslationSetPresenter GetPresenter(ITranslationWithDefault translation, LanguageSource languageSource, string label)
        {
            var cultures = languageSource == LanguageSource.ApplicationLanguages ? languages.UsedApplicationLanguages : languages.UsedDocumentLanguages;
            var presenter = new TranslationSetPresenter(translationSetFactory, cultures, label);
            var viewModel = new TranslationSetViewModel();
            presenter.Initialize(translation, viewModel);
            DataContext = viewModel;
            return presenter;
        }
    }
}
