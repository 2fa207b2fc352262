/*
 * Copies a paper setting's output profiles into view models and back, leaving each profile's
 * output settings to a presenter made by the factory. Initialize must run first, because Show and
 * Save read the setting and view model it stores. Show rebuilds the list of view models, and Save
 * pairs the profiles with their view models by position.
 */
namespace Melrotra.Components.PaperConfiguration
{
    using System.Collections.Generic;
    using System.Linq;

    using Melrotra.WordMasterTemplate.PaperSettings;

    /// <summary>
    /// Fills a paper setting's view model with its output profiles and writes their edits back.
    /// </summary>
    public class OutputProfilePresenter : IOutputProfilePresenter
    {
        private readonly IPaperConfigurationViewModelFactory paperConfigurationViewModelFactory;
        private IPaperSetting paperSetting;
        private IPaperSettingViewModel paperSettingViewModel;

        public OutputProfilePresenter(IPaperConfigurationViewModelFactory paperConfigurationViewModelFactory)
        {
            this.paperConfigurationViewModelFactory = paperConfigurationViewModelFactory;
        }

        public void Initialize(IPaperSetting paperSetting, IPaperSettingViewModel paperSettingViewModel)
        {
            this.paperSetting = paperSetting;
            this.paperSettingViewModel = paperSettingViewModel;
        }

        /// <summary>
        /// The view model's profiles are the collection it was made with, filled here.
        /// </summary>
        public void Show()
        {
            // The cast throws InvalidCastException unless the view model's OutputProfiles is a
            // mutable collection. Clearing it first keeps repeated Show calls from adding
            // duplicates.
            var outputProfileViewModels = (ICollection<IOutputProfileViewModel>)this.paperSettingViewModel.OutputProfiles;
            outputProfileViewModels.Clear();
            foreach (var outputProfile in this.paperSetting.OutputProfiles)
            {
                var outputProfileViewModel = this.paperConfigurationViewModelFactory.CreateOutputProfileViewModel();
                outputProfileViewModel.ProfileId = outputProfile.Id;
                outputProfileViewModel.Type = outputProfile.Type;
                // The settings are filled before Initialize runs, because Initialize builds each
                // setting's label from its name and type.
                this.paperConfigurationViewModelFactory.CreateOutputSettingPresenter(outputProfile, outputProfileViewModel).Show();
                outputProfileViewModel.Initialize();
                outputProfileViewModels.Add(outputProfileViewModel);
            }
        }

        /// <summary>
        /// The profiles and their view models stand in the same order.
        /// </summary>
        public void Save()
        {
            // Zip stops at the shorter sequence, so if the counts differ, the extra profiles or
            // view models are skipped without an error.
            foreach (var pair in this.paperSetting.OutputProfiles.Zip(this.paperSettingViewModel.OutputProfiles, (outputProfile, viewModel) => new { outputProfile, viewModel }))
            {
                pair.outputProfile.Id = pair.viewModel.ProfileId;
                pair.outputProfile.Type = pair.viewModel.Type;
                // A new setting presenter is made for each pair, as in Show; none is kept between
                // calls.
                this.paperConfigurationViewModelFactory.CreateOutputSettingPresenter(pair.outputProfile, pair.viewModel).Save();
            }
        }
    }
}
