/*
 * Creates the paper-configuration view models and the presenters that connect them to the
 * underlying settings objects.
 */
using Melrotra.PatternBase;
using Melrotra.WordMasterTemplate.PaperSettings;

namespace Melrotra.Components.PaperConfiguration
{
    public interface IPaperConfigurationViewModelFactory
    {
        IPaperSettingViewModel CreatePaperSettingViewModel();
        IOutputProfileViewModel CreateOutputProfileViewModel();
        IOutputSettingViewModel CreateOutputSettingViewModel();
        /// <summary>
        /// Each presenter method pairs a model object with its view model, a paper setting for
        /// output profiles and an output profile for output settings, and returns it as a plain
        /// IPresenter.
        /// </summary>
        IPresenter CreateOutputProfilePresenter(IPaperSetting paperSetting, IPaperSettingViewModel paperSettingViewModel);
        IPresenter CreateOutputSettingPresenter(IOutputProfile outputProfile, IOutputProfileViewModel outputProfileViewModel);
    }
}
