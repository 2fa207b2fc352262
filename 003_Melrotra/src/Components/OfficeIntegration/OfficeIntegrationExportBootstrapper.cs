namespace Melrotra.Components.OfficeIntegration
{
    using System.Threading;

    using Appccelerate.EventBroker;
    using Ninject;
    using Ninject.Extensions.Interception;

    using Melrotra.Common;
    using Melrotra.Localization;
    using Melrotra.Localization.Engine;
    using Melrotra.Solution;
    using Melrotra.Solution.LanguageContainer;
    using Melrotra.Solution.OfficeIntegrationContainer;

    /// <summary>
    /// Loads the solution file into a kernel of its own, composed as the translations bootstrapper
    /// composes its one, and hands out the ribbon translator of the product named by the
    /// resolution context. The kernel lives until the bootstrapper is disposed.
    /// </summary>
    public class OfficeIntegrationExportBootstrapper : IOfficeIntegrationExportBootstrapper
    {
        private readonly IOfficeIntegrationExportBootstrapperModuleProvider moduleProvider;
        private readonly string resolutionContextName;
        private IKernel kernel;

        public OfficeIntegrationExportBootstrapper(IOfficeIntegrationExportBootstrapperModuleProvider moduleProvider, string resolutionContextName)
        {
            this.moduleProvider = moduleProvider;
            this.resolutionContextName = resolutionContextName;
        }

        /// <summary>
        /// The translator writes a file for each application language the solution's languages
        /// loader reads, with the labels resolved through the translations loaded at start.
        /// </summary>
        public IOfficeIntegrationTranslator LoadRibbonTranslator(string openedSolutionFilePath)
        {
            this.kernel = new StandardKernel(new NinjectSettings { LoadExtensions = false }, new LinFuModule());
            this.kernel.Load(new LoggerModule(), new CommonModule(), new FileHandlingModule(), new DeterminePathBySolutionSolutionModule());
            this.kernel.Bind<IEventBroker>().To<EventBroker>().InSingletonScope();
            this.kernel.Bind<IUserInterfaceThreadSynchronizer>().ToConstant(new UserInterfaceThreadSynchronizer(SynchronizationContext.Current));
            this.kernel.Bind<ILocalizationDictionary>().ToConstant(LocalizationDictionary.Instance);
            this.kernel.Bind<IMultisegmentStringResolver>().To<MultisegmentStringResolver>().InTransientScope();
            this.kernel.Load(this.moduleProvider.AdditionalModules);

            // The languages loader joins the solution handler only when resolved.
            this.kernel.Get<ILanguagesLoader>();
            this.kernel.Get<ISolutionHandlerExtended>().Load(openedSolutionFilePath);
            return this.kernel.Get<IOfficeIntegrationTranslator>(this.resolutionContextName);
        }

        public void Dispose()
        {
            if (this.kernel != null)
            {
                this.kernel.Dispose();
                this.kernel = null;
            }
        }
    }
}
