/*
 * Resolves the paper configuration's view models and presenters from the injected kernel. View
 * models come straight from Get. Presenters are resolved first and then given the model object and
 * node they connect, so a caller receives them ready to use.
 */
namespace Melrotra.Components.PaperConfiguration
{
    using Melrotra.PatternBase;
    using Melrotra.WordMasterTemplate.PaperSettings;
    using Ninject;
    using Ninject.Syntax;

    /// <summary>
    /// Makes the paper configuration's view models and presenters through the kernel; each call
    /// gives a new one, the presenters initialized with what they fill.
    /// </summary>
    public class PaperConfigurationViewModelFactory : IPaperConfigurationViewModelFactory
    {
        /// <summary>
        /// The kernel that every Create method resolves from.
        /// </summary>
        private readonly IResolutionRoot resolutionRoot;

        public PaperConfigurationViewModelFactory(IResolutionRoot resolutionRoot)
        {
            this.resolutionRoot = resolutionRoot;
        }

        public IPaperSettingViewModel CreatePaperSettingViewModel()
        {
            return this.resolutionRoot.Get<IPaperSettingViewModel>();
        }

        public IOutputProfileViewModel CreateOutputProfileViewModel()
        {
            return this.resolutionRoot.Get<IOutputProfileViewModel>();
        }

        public IOutputSettingViewModel CreateOutputSettingViewModel()
        {
            return this.resolutionRoot.Get<IOutputSettingViewModel>();
        }

        public IPresenter CreateOutputProfilePresenter(IPaperSetting paperSetting, IPaperSettingViewModel paperSettingViewModel)
        {
            // The presenter is resolved without arguments, so the setting and its node reach it
            // only through Initialize, which runs before it is handed out.
            var presenter = this.resolutionRoot.Get<IOutputProfilePresenter>();
            presenter.Initialize(paperSetting, paperSettingViewModel);
            return presenter;
        }

        public IPresenter CreateOutputSettingPresenter(IOutputProfile outputProfile, IOutputProfileViewModel outputProfileViewModel)
        {
            var presenter = this.resolutionRoot.Get<IOutputSettingPresenter>();
            presenter.Initialize(outputProfile, outputProfileViewModel);
            return presenter;
        }
    }
}
