/*
 * Registers the Ninject bindings for PowerPoint 2007 ribbon support under the product name
 * office2007powerpointribbon. These cover the shared load strategies and product helpers from the
 * base module, three element loaders keyed by ribbon XML element name, their factory, a
 * translator, a validator, the top-level loader and the tree view settings. Loaders and savers are
 * announced to the solution content storage registrar through the RegisterLoader and RegisterSaver
 * hooks when Ninject activates them.
 */
using Ninject;
using Ninject.Activation;
using Ninject.Modules;
using Ninject.Parameters;

namespace Melrotra.Solution.OfficeIntegrationContainer.Office2007
{
    public class Office2007PowerPointSolutionModule : OfficeModuleBase
    {
        public const string OfficeIntegrationPowerPoint2007 = "office2007powerpointribbon";
        public const string Office2007PowerPointRibbonTreeNavigatedViewModelSettingsName = "topic://Office2007PowerPointRibbonTreeNavigatedViewModelSettingsName";

        private const string Office2007PowerPointRibbonNodeTreeNavigatedViewModelSettingsName = "Office2007PowerPointRibbon";
        private const string OfficeIntegrationPowerPointFolderName = "PowerPoint";
        
        public override void Load()
        {
            Bind<IPowerPoint2007OwpLoader>()
                .To<PowerPoint2007OwpLoader>()
                .InTransientScope()
                .Named(OfficeIntegrationPowerPoint2007);

            // Produces ILoadStrategy metadata values such as office2007powerpointribbon.Tab, which
            // LoadSaveStrategyFactory matches exactly.
            this.DefineLoadStrategyBindings(OfficeIntegrationPowerPoint2007);

            this.DefineOfficeProductSpecificBindings<Office2007LoaderHelper, Office2007SaverHelper>(OfficeIntegrationPowerPoint2007);

            // The metadata values button, dynamicMenu and menu must match ribbon element local
            // names, because MenuLoadPowerPointRibbonStrategy passes each child's name to the
            // factory.
            Bind<ILoadPowerPointRibbonStrategy>()
                .To<ButtonLoadPowerPointRibbonStrategy>()
                .InTransientScope()
                .Named(OfficeIntegrationPowerPoint2007)
                .WithMetadata(LoadPowerPointRibbonStrategyFactory.CommandTypeKey, "button");

            Bind<ILoadPowerPointRibbonStrategy>()
                .To<DynamicMenuLoadPowerPointRibbonStrategy>()
                .InTransientScope()
                .Named(OfficeIntegrationPowerPoint2007)
                .WithMetadata(LoadPowerPointRibbonStrategyFactory.CommandTypeKey, "dynamicMenu");

            Bind<ILoadPowerPointRibbonStrategy>()
                .To<MenuLoadPowerPointRibbonStrategy>()
                .InTransientScope()
                .Named(OfficeIntegrationPowerPoint2007)
                .WithMetadata(LoadPowerPointRibbonStrategyFactory.CommandTypeKey, "menu");

            Bind<ILoadPowerPointRibbonStrategyFactory>()
                .To<LoadPowerPointRibbonStrategyFactory>()
                .InTransientScope()
                .Named(OfficeIntegrationPowerPoint2007);

            // Singleton scope means one translator instance, with folder name PowerPoint, serves
            // every request for this name.
            Bind<IOfficeIntegrationTranslator>()
                .To<Office2007RibbonTranslator>()
                .InSingletonScope()
                .Named(OfficeIntegrationPowerPoint2007)
                .WithConstructorArgument("folderName", OfficeIntegrationPowerPointFolderName);

            // Singleton scope means RegisterLoader runs once, on first resolution; nothing is
            // registered until something resolves this loader.
            Bind<IOffice2007PowerPointLoader>()
                .To<Office2007PowerPointLoader>()
                .InSingletonScope()
                .OnActivation(RegisterLoader);

            Bind<IOfficeIntegrationValidator>()
                .To<OfficeIntegrationValidator>()
                .InSingletonScope()
                .Named(OfficeIntegrationPowerPoint2007);

            // Both tree-settings bindings are named by the topic constant and read the
            // Office2007PowerPointRibbon node.
            this.SetTreeNavigatedViewModelSettings(Office2007PowerPointRibbonTreeNavigatedViewModelSettingsName, Office2007PowerPointRibbonNodeTreeNavigatedViewModelSettingsName);
        }

        protected override void RegisterSaver(IContext context, ISolutionContentSaver saver)
        {
            // The registrar is fetched from the kernel at activation time, and the descriptor ties
            // the saver to its progress text and icon.
            context.Kernel.Get<ISolutionContentStorageRegistrar>().RegisterSolutionContentSaver(new SolutionContentSaverDescriptor
            {
                Saver = saver,
                Text = "<translate>SavingOfficePowerPointRibbon</translate>",
                ImageSource = "/melrotra.Solution;component/Components/OfficeIntegration/Office2010/Images/powerpoint_default_32.png"
            });
        }

       protected override void RegisterLoader(IContext context, ISolutionContentLoader loader)
        {
            // Mirrors RegisterSaver for loaders; it also receives the tree-settings loader bound
            // by the base module.
            context.Kernel.Get<ISolutionContentStorageRegistrar>().RegisterSolutionContentLoader(new SolutionContentLoaderDescriptor
            {
                Loader = loader,
                Text = "<translate>LoadingOfficePowerPointRibbon</translate>",
                ImageSource = "/melrotra.Solution;component/Components/OfficeIntegration/Office2010/Images/powerpoint_default_32.png"
            });
        }
    }
}
