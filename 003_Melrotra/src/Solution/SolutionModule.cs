/*
 * Registers the solution's core services in the Ninject kernel, then loads the container modules
 * that bind each content area. Singletons hold state shared across the application, among them the
 * solution handler, solution properties, solution file and connector configuration. Checkers,
 * resolvers and path providers are transient. The constructor is protected, so the kernel receives
 * this module through a subclass such as the one that adds path location bindings.
 */
using Appccelerate.EventBroker;
using Appccelerate.IO;
using Ninject;
using Ninject.Activation;
using Ninject.Extensions.NamedScope;
using Ninject.Modules;
using Melrotra.Common;
using Melrotra.Solution.ApplicationBranding;
using Melrotra.Solution.ConnectorConfigurationContainer;
using Melrotra.Solution.DataItemContainer;
using Melrotra.Solution.LanguageContainer;
using Melrotra.Solution.MasterPropertyContainer;
using Melrotra.Solution.OfficeIntegrationContainer;
using Melrotra.Solution.OfficeIntegrationContainer.Office2007;
using Melrotra.Solution.OutputManagementContainer;
using Melrotra.Solution.RootConnectorContainer;
using Melrotra.Solution.SolutionSettingsContainer;
using Melrotra.Solution.ThemeDefinitionContainer;
using Melrotra.Solution.TranslationContainer;
using Melrotra.Solution.UserManagementContainer;
using Melrotra.Validation;
using bbv.Common.RuleEngine;

namespace Melrotra.Solution
{
    public class SolutionModule : NinjectModule
    {
        /// <summary> The user management path provider name. </summary>
        public const string UserManagementPathProviderName = "UserManagementPathProvider";

        /// <summary> The translations path provider name. </summary>
        public const string TranslationsPathProviderName = "TranslationsPathProvider";

        /// <summary>
        /// Public names let consumers ask the kernel for one specific ISolutionContentPathProvider
        /// among the several bound to that interface.
        /// </summary>
        public const string MasterPropertiesPathProviderName = "MasterPropertiesPathProvider";

        public const string LanguagePathProviderName = "LanguagePathProvider";

        public const string CommandBarsDotPathProviderName = "CommandBarsDotPathProvider";

        public const string CommandBarsPathProviderName = "CommandBarsPathProvider";

        public const string RibbonPathProviderName = "RibbonPathProvider";

        private const string SolutionFilePathProviderName = "SolutionFilePathProvider";

        public override void Load()
        {
            //validation
            Bind<IRuleEngine>().To<RuleEngine>().InSingletonScope();
            Bind<IRulesProviderFinder>().To<RulesProviderFinder>().InSingletonScope();
            // One binding for three interfaces makes all of them resolve to the same
            // SolutionHandler instance. That instance is registered on the event broker when
            // created and unregistered when the kernel deactivates it.
            Bind<ISolutionHandler, ISolutionHandlerExtended, ISolutionContentStorageRegistrar>().To<SolutionHandler>().InSingletonScope()
               .OnActivation(EventBrokerRegistrar.RegisterOnEventBroker)
               .OnDeactivation(EventBrokerRegistrar.UnregisterFromEventBroker);

            // Solution Existance checker
            Bind<ISolutionExistanceChecker>().To<SolutionExistanceChecker>().InTransientScope();
            Bind<ISolutionDecider>().To<SolutionDecider>().InTransientScope();
            Bind<ISolutionLocator>().To<SolutionLocator>().InTransientScope();

            // Solution Content
            Bind<ISolutionProperties>().To<SolutionProperties>().InSingletonScope();
            // Transient, but each resolver receives the singleton SolutionFile bound below, so
            // every resolver works against the same loaded solution.
            Bind<ISolutionFilePathResolver>().To<SolutionFilePathResolver>().InTransientScope();

            // solution only methods, not mergable
            Bind<ISolutionXmlFile, ISolutionFile>().To<SolutionFile>().InSingletonScope();
            // InCallScope keeps one instance per resolution call, shared by everything created
            // within that object graph.
            Bind<ITreeNavigatedViewModelSettings>().To<TreeNavigatedViewModelSettings>().InCallScope();

            Bind<IConnectorConfigurationHandler>().To<ConnectorConfigurationHandler>().InSingletonScope();

            // Solution Content Paths
            Bind<ISolutionContentPathProvider>().To<SolutionFilePathProvider>().InTransientScope().Named(SolutionFilePathProviderName);
            Bind<ISolutionContentPathProvider>().To<TranslationsPathProvider>().InTransientScope().Named(TranslationsPathProviderName);
            Bind<ISolutionContentPathProvider>().To<MasterPropertyPathProvider>().InTransientScope().Named(MasterPropertiesPathProviderName);
            Bind<ISolutionContentPathProvider>().To<LanguagePathProvider>().InTransientScope().Named(LanguagePathProviderName);
            Bind<ISolutionContentPathProvider>().To<UserManagementPathProvider>().InTransientScope().Named(UserManagementPathProviderName);
            Bind<ISolutionContentPathProvider>().To<CommandBarsDotPathProvider>().InTransientScope().Named(CommandBarsDotPathProviderName);
            Bind<ISolutionContentPathProvider>().To<CommandBarsPathProvider>().InTransientScope().Named(CommandBarsPathProviderName);
            Bind<ISolutionContentPathProvider>().To<RibbonPathProvider>().InTransientScope().Named(RibbonPathProviderName);

            // Loads each content area's module into the same kernel, adding its bindings alongside
            // the ones above.
            Kernel.Load(new DataItemModule());
            Kernel.Load(new SolutionSettingsModule());
            Kernel.Load(new TranslationsModule());
            Kernel.Load(new LanguagesModule());
            Kernel.Load(new ApplicationBrandingModule());
            Kernel.Load(new UserManagementModule());
            Kernel.Load(new OutputManagementModule());
            Kernel.Load(new MasterPropertyModule());
            Kernel.Load(new RootConnectorModule());
            Kernel.Load(new SolutionThemeDefinitionModule());
            Kernel.Load(new OfficeIntegrationSolutionModule());
            Kernel.Load(new Office2007SolutionModule());
            Kernel.Load(new Office2007WordSolutionModule());
            Kernel.Load(new Office2007PowerPointSolutionModule());
            Kernel.Load(new ConnectorConfigurationModule());
        }

        /// <summary>
        /// Protected, so the module is only instantiated as a base class.
        /// </summary>
        protected SolutionModule()
        {
        }
    }
}
