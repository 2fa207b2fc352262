namespace Melrotra.Components.PaperConfiguration
{
    using System.Linq;

    using Melrotra.Localization.Engine;
    using Melrotra.Solution.Components;
    using Melrotra.Solution.Word;
    using Melrotra.WordMasterTemplate.PaperSettings;

    /// <summary>
    /// Shows the package's paper settings as the tree's children and writes their edits back into
    /// the one paper configuration that the package's loader and saver share.
    /// </summary>
    public class PaperConfigurationPresenter : ComponentPresenter
    {
        private readonly IPaperConfiguration paperConfiguration;
        private readonly IPaperConfigurationViewModel rootViewModel;
        private readonly IPaperConfigurationViewModelFactory paperConfigurationViewModelFactory;
        private readonly ILocalizationDictionary localizationDictionary;

        public PaperConfigurationPresenter(
            IPaperConfiguration paperConfiguration,
            IPaperConfigurationViewModel rootViewModel,
            IPaperConfigurationViewModelFactory paperConfigurationViewModelFactory,
            ILocalizationDictionary localizationDictionary)
        {
            this.paperConfiguration = paperConfiguration;
            this.rootViewModel = rootViewModel;
            this.paperConfigurationViewModelFactory = paperConfigurationViewModelFactory;
            this.localizationDictionary = localizationDictionary;
        }

        /// <summary>
        /// Builds the tree anew from the paper configuration, with the texts of the paper sizes and
        /// orientations. The designer shows a component each time it is selected, so a tree shown
        /// before first goes into the configuration and keeps its changes.
        /// </summary>
        public override void Show()
        {
            if (this.rootViewModel.Children.Count > 0)
            {
                this.Save();
            }

            this.rootViewModel.Selected = null;
            this.rootViewModel.Children.Clear();
            foreach (var paperSetting in this.paperConfiguration.PaperSettings)
            {
                var paperSettingViewModel = this.paperConfigurationViewModelFactory.CreatePaperSettingViewModel();
                paperSettingViewModel.IdName = paperSetting.IdName;
                paperSettingViewModel.PaperSize = paperSetting.PaperSize;
                paperSettingViewModel.Orientation = paperSetting.Orientation;
                paperSettingViewModel.PaperSizes.PopulateWithPaperSize(this.localizationDictionary);
                paperSettingViewModel.Orientations.PopulateWithOrientation(this.localizationDictionary);
                paperSettingViewModel.Parent = this.rootViewModel;
                this.paperConfigurationViewModelFactory.CreateOutputProfilePresenter(paperSetting, paperSettingViewModel).Show();
                this.rootViewModel.Children.Add(paperSettingViewModel);
            }
        }

        /// <summary>
        /// The settings and their view models stand in the same order, since nothing here adds or
        /// removes settings.
        /// </summary>
        public override void Save()
        {
            var paperSettingViewModels = this.rootViewModel.Children.Cast<IPaperSettingViewModel>();
            foreach (var pair in this.paperConfiguration.PaperSettings.Zip(paperSettingViewModels, (paperSetting, viewModel) => new { paperSetting, viewModel }))
            {
                pair.paperSetting.IdName = pair.viewModel.IdName;
                pair.paperSetting.PaperSize = pair.viewModel.PaperSize;
                pair.paperSetting.Orientation = pair.viewModel.Orientation;
                this.paperConfigurationViewModelFactory.CreateOutputProfilePresenter(pair.paperSetting, pair.viewModel).Save();
            }
        }
    }
}
