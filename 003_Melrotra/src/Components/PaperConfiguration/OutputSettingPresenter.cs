namespace Melrotra.Components.PaperConfiguration
{
    using System.Collections.Generic;
    using System.Linq;

    using Melrotra.WordMasterTemplate.PaperSettings;

    /// <summary>
    /// Fills an output profile's view model with its output settings and writes their edits back.
    /// </summary>
    public class OutputSettingPresenter : IOutputSettingPresenter
    {
        private readonly IPaperConfigurationViewModelFactory paperConfigurationViewModelFactory;
        private IOutputProfile outputProfile;
        private IOutputProfileViewModel outputProfileViewModel;

        public OutputSettingPresenter(IPaperConfigurationViewModelFactory paperConfigurationViewModelFactory)
        {
            this.paperConfigurationViewModelFactory = paperConfigurationViewModelFactory;
        }

        public void Initialize(IOutputProfile outputProfile, IOutputProfileViewModel outputProfileViewModel)
        {
            this.outputProfile = outputProfile;
            this.outputProfileViewModel = outputProfileViewModel;
        }

        /// <summary>
        /// The view model's settings are the collection it was made with, filled here.
        /// </summary>
        public void Show()
        {
            var outputSettingViewModels = (ICollection<IOutputSettingViewModel>)this.outputProfileViewModel.OutputSettings;
            outputSettingViewModels.Clear();
            foreach (var outputSetting in this.outputProfile.OutputSettings)
            {
                var outputSettingViewModel = this.paperConfigurationViewModelFactory.CreateOutputSettingViewModel();
                outputSettingViewModel.Name = outputSetting.Name;
                outputSettingViewModel.Type = outputSetting.Type;
                outputSettingViewModel.Source = outputSetting.Source;
                outputSettingViewModels.Add(outputSettingViewModel);
            }
        }

        /// <summary>
        /// The settings and their view models stand in the same order.
        /// </summary>
        public void Save()
        {
            foreach (var pair in this.outputProfile.OutputSettings.Zip(this.outputProfileViewModel.OutputSettings, (outputSetting, viewModel) => new { outputSetting, viewModel }))
            {
                pair.outputSetting.Name = pair.viewModel.Name;
                pair.outputSetting.Type = pair.viewModel.Type;
                pair.outputSetting.Source = pair.viewModel.Source;
            }
        }
    }
}
