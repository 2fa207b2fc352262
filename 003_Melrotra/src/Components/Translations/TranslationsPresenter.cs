using System.Collections.Generic;
using Melrotra.Localization.TranslationsBase;
using Melrotra.Solution.TranslationContainer;

namespace Melrotra.Components.Translations
{
    /// <summary>
    /// Shows the translations that the translations loader put into the solution as the grid's
    /// table, and writes the table back for the translations saver; the validator checks that no
    /// id occurs twice.
    /// </summary>
    public class TranslationsPresenter : ComponentPresenter
    {
        private readonly ITranslationsViewModel viewModel;
        private readonly ITranslationsDataSetService translationsDataSetService;
        private readonly ITranslationsValidator translationsValidator;
        private readonly ITranslations translations;

        public TranslationsPresenter(ITranslationsViewModel viewModel, ITranslationsDataSetService translationsDataSetService, ITranslationsValidator translationsValidator, ITranslations translations)
        {
            this.viewModel = viewModel;
            this.translationsDataSetService = translationsDataSetService;
            this.translationsValidator = translationsValidator;
            this.translations = translations;
        }

        /// <summary>
        /// The table is made once; later calls keep the edits the grid holds.
        /// </summary>
        public override void Show()
        {
            if (viewModel.TranslationsData.Value == null)
            {
                translationsDataSetService.Load(viewModel.TranslationsData);
            }

            Validate();
        }

        public override void Save()
        {
            if (viewModel.TranslationsData.Value != null)
            {
                translationsDataSetService.Save(viewModel.TranslationsData);
            }

            Validate();
        }

        private void Validate()
        {
            var validationPairs = new List<ValidationPair> { new ValidationPair(viewModel.TranslationsData, translations.UniqueTranslationsDescriptor) };
            EvaluateValidationResults(translationsValidator.Validate(), validationPairs);
        }
    }
}
