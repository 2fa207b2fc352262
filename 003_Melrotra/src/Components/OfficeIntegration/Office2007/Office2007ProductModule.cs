/*
 * Supplies the shared Ninject setup for one Office 2007 ribbon editor, with the concrete presenter
 * as the type argument. Load binds a named singleton component, and most of the other bindings are
 * limited by WhenAnyAncestorNamed to requests made while resolving that component. Each subclass
 * therefore gets its own presenter, view, root view model, view selector, export and clipboard
 * services, keyed by the name passed to the constructor. Component activation calls
 * CreateComponentDependencies, which each subclass implements to resolve its own services.
 */
using Ninject.Activation;
using Ninject.Extensions.Factory;
using Ninject.Modules;
using Melrotra.Common;
using Melrotra.Components.ClipboardContainer;
using Melrotra.Solution;
using Melrotra.Solution.OfficeIntegrationContainer;

namespace Melrotra.Components.OfficeIntegration.Office2007
{
    /// <summary>
    /// The presenter type is a type argument, so one module body serves each Office 2007 product
    /// module.
    /// </summary>
    public abstract class Office2007ProductModule<TOffice2007Presenter> : NinjectModule where TOffice2007Presenter : IComponentPresenter
    {
        private readonly string moduleName;
        private readonly string moduleCaption;
        private readonly SortBy sortStrategy;
        private readonly string navigationIconFilename;

        protected Office2007ProductModule(string moduleName,
                                          string moduleCaption,
                                          string navigationIconFileName,
                                          SortBy sortStrategy)
        {
            this.moduleName = moduleName;
            this.moduleCaption = moduleCaption;
            this.sortStrategy = sortStrategy;
            navigationIconFilename = navigationIconFileName;
        }

        /// <summary>
        /// Name returns the constructor's moduleName, which subclasses reuse in their own
        /// WhenAnyAncestorNamed conditions.
        /// </summary>
        public override string Name
        {
            get { return moduleName; }
        }

        public override void Load()
        {
            // The component is the named root of the resolution chain, and the ancestor conditions
            // below match on it. After event broker registration, a second activation action runs
            // the subclass's CreateComponentDependencies.
            Bind<IComponent>().To<Component>()
                .InSingletonScope()
                .Named(moduleName)
                .OnActivation(EventBrokerRegistrar.RegisterOnEventBrokerSynchronized)
                .OnDeactivation(EventBrokerRegistrar.UnregisterFromEventBroker)
                .OnActivation(CreateComponentDependencies);

            Bind<IComponentPresenter>().To<TOffice2007Presenter>()
                .WhenAnyAncestorNamed(moduleName)
                .InSingletonScope()
                .OnActivation(EventBrokerRegistrar.RegisterOnEventBrokerSynchronized)
                .OnDeactivation(EventBrokerRegistrar.UnregisterFromEventBroker);

            Bind<IComponentView>().To<Office2007View>()
                .WhenAnyAncestorNamed(moduleName)
                .InSingletonScope();

            // CreateSetting runs once when Load runs, so every request inside this module's chain
            // receives the same setting instance.
            Bind<IComponentSetting>().ToConstant(CreateSetting())
                .WhenAnyAncestorNamed(moduleName);

            Bind<IOfficeIntegrationRootViewModel>().To<OfficeIntegrationRootViewModel>()
                .WhenAnyAncestorNamed(moduleName)
                .InSingletonScope();

            // Each mapping is added when the singleton selector is activated, so the view
            // instances below are built once per module.
            Bind<IViewSelector>().To<ViewSelector>()
                .WhenAnyAncestorNamed(moduleName)
                .InSingletonScope()
                .OnActivation(DefineViewModelToViewMappings);

            Bind<IOfficeIntegrationExportBootstrapperFactory>().To<OfficeIntegrationExportBootstrapperFactory>()
                .WhenAnyAncestorNamed(moduleName)
                .InTransientScope();

            // The module name is handed to the bootstrapper as its resolutionContextName, and
            // InTransientScope makes a new bootstrapper on each request.
            Bind<IOfficeIntegrationExportBootstrapper>()
                .To<OfficeIntegrationExportBootstrapper>()
                .WhenAnyAncestorNamed(moduleName)
                .InTransientScope()
                .WithConstructorArgument("resolutionContextName", moduleName);

            Bind<IOfficeIntegrationExportBootstrapperModuleProvider>().To<DefaultOfficeIntegrationExportBootstrapperModuleProvider>()
                .WhenAnyAncestorNamed(moduleName)
                .InTransientScope();

            // The clipboard commands and format provider are transient, so each request inside
            // this module gets a new instance.
            Bind<IClipboardInteractor>().To<ClipboardInteractor>().WhenAnyAncestorNamed(moduleName).InTransientScope();
            Bind<ICopyCommand>().To<OfficeIntegrationCopyCommand>().WhenAnyAncestorNamed(moduleName).InTransientScope();
            Bind<ICutCommand>().To<OfficeIntegrationCutCommand>().WhenAnyAncestorNamed(moduleName).InTransientScope();
            Bind<IPasteCommand>().To<OfficeIntegrationPasteCommand>().WhenAnyAncestorNamed(moduleName).InTransientScope();
            Bind<IViewModelClipboardFormatProvider>().To<Office2007ViewModelClipboardFormatProvider>().WhenAnyAncestorNamed(moduleName).InTransientScope();
        }

        protected abstract void CreateComponentDependencies(IContext context, IComponent component);

        /// <summary>
        /// Links each of the eight Office 2007 view model types to the view instance that displays
        /// it.
        /// </summary>
        private static void DefineViewModelToViewMappings(IContext context, IViewSelector viewSelector)
        {
            viewSelector.AddMapping(typeof(Office2007TabViewModel), new Office2007TabView());
            viewSelector.AddMapping(typeof(Office2007GroupViewModel), new Office2007GroupView());
            viewSelector.AddMapping(typeof(Office2007MenuViewModel), new Office2007MenuView());
            viewSelector.AddMapping(typeof(Office2007DynamicMenuViewModel), new Office2007DynamicMenuView());
            viewSelector.AddMapping(typeof(Office2007ButtonViewModel), new Office2007ButtonView());
            viewSelector.AddMapping(typeof(Office2007GalleryViewModel) , new Office2007GalleryView());
            viewSelector.AddMapping(typeof(Office2007OfficeGroupViewModel) , new Office2007OfficeGroupView());
            viewSelector.AddMapping(typeof(Office2007OfficeControlViewModel) , new Office2007OfficeControlView());
        }

        /// <summary>
        /// Builds the component setting from the name, caption, sort order and navigation icon path
        /// given to the constructor.
        /// </summary>
        private IComponentSetting CreateSetting()
        {
            return new ComponentSetting(moduleName, moduleCaption, sortStrategy, navigationIconFilename);
        }
    }
}
