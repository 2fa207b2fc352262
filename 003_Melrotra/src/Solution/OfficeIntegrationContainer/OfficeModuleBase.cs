/*
 * Base for per-product Office Ninject modules. It offers helpers that bind the common Office
 * integration services, the load strategies and the tree view settings storage, keyed by a product
 * name string. Subclasses provide RegisterLoader and RegisterSaver, which Ninject calls as
 * activation hooks so that each loader or saver announces itself. A subclass's Load calls these
 * helpers with its own product name.
 */
namespace Melrotra.Solution.OfficeIntegrationContainer
{
    using Ninject.Activation;
    using Ninject.Modules;

    public abstract class OfficeModuleBase : NinjectModule
    {
        /// <summary>
        /// Joins the product name and command type in the load strategy metadata.
        /// </summary>
        private const string Splitter = ".";

        protected abstract void RegisterLoader(IContext context, ISolutionContentLoader loader);

        protected abstract void RegisterSaver(IContext context, ISolutionContentSaver saver);

        protected void DefineOfficeProductSpecificBindings<TLoaderHelper, TSaverHelper>(string productName) where TLoaderHelper : IOfficeIntegrationLoaderHelper where TSaverHelper : IOfficeIntegrationSaverHelper
        {
            // WhenAnyAncestorNamed limits these bindings to requests where some ancestor in the
            // resolution chain came from a binding named productName. That way the named saver and
            // loader below get this product's OfficeIntegration and helpers, while other products'
            // modules can bind the same interfaces.
            Bind<IOfficeIntegration>()
                .To<OfficeIntegration>()
                .WhenAnyAncestorNamed(productName)
                .InSingletonScope();

            // Singleton with an activation hook: RegisterSaver runs once, when the saver is first
            // resolved, and the productName constructor argument is passed as given.
            Bind<IOfficeIntegrationSaver>()
                .To<OfficeIntegrationSaver>()
                .InSingletonScope()
                .Named(productName)
                .WithConstructorArgument("productName", productName)
                .OnActivation(RegisterSaver);

            // Helpers are transient, so every dependent in this product's chain gets a new
            // instance.
            Bind<IOfficeIntegrationSaverHelper>()
                .To<TSaverHelper>()
                .WhenAnyAncestorNamed(productName)
                .InTransientScope();

            Bind<IOfficeIntegrationLoader>()
                .To<OfficeIntegrationLoader>()
                .InSingletonScope()
                .Named(productName)
                .WithConstructorArgument("productName", productName);

            Bind<IOfficeIntegrationLoaderHelper>()
                .To<TLoaderHelper>()
                .WhenAnyAncestorNamed(productName)
                .InTransientScope();
        }

        protected void DefineLoadStrategyBindings(string productName)
        {
            // Each metadata value is the product name, a dot and the type, for example
            // office2007powerpointribbon.Button for the button strategy; LoadSaveStrategyFactory
            // compares the requested command type to this string exactly. These bindings are
            // unnamed, so the product prefix is what keeps products apart.
            Bind<ILoadStrategy>()
                .To<TabLoadStrategy>()
                .InTransientScope()
                .WithMetadata(LoadSaveStrategyFactory.CommandTypeKey, productName + Splitter + "Tab");
            
            Bind<ILoadStrategy>()
                .To<GroupLoadStrategy>()
                .InTransientScope()
                .WithMetadata(LoadSaveStrategyFactory.CommandTypeKey, productName + Splitter + "Group");

            Bind<ILoadStrategy>()
                .To<OfficeGroupLoadStrategy>()
                .InTransientScope()
                .WithMetadata(LoadSaveStrategyFactory.CommandTypeKey, productName + Splitter + "OfficeGroup");

            Bind<ILoadStrategy>()
                .To<OfficeControlLoadStrategy>()
                .InTransientScope()
                .WithMetadata(LoadSaveStrategyFactory.CommandTypeKey, productName + Splitter + "OfficeControl");

            Bind<ILoadStrategy>()
                .To<ButtonLoadStrategy>()
                .InTransientScope()
                .WithMetadata(LoadSaveStrategyFactory.CommandTypeKey, productName + Splitter + "Button");

            Bind<ILoadStrategy>()
                .To<MenuLoadStrategy>()
                .InTransientScope()
                .WithMetadata(LoadSaveStrategyFactory.CommandTypeKey, productName + Splitter + "Menu");

            Bind<ILoadStrategy>()
                .To<DynamicMenuLoadStrategy>()
                .InTransientScope()
                .WithMetadata(LoadSaveStrategyFactory.CommandTypeKey, productName + Splitter + "DynamicMenu");

            Bind<ILoadStrategy>()
                .To<GalleryLoadStrategy>()
                .InTransientScope()
                .WithMetadata(LoadSaveStrategyFactory.CommandTypeKey, productName + Splitter + "Gallery");
        }

        protected void SetTreeNavigatedViewModelSettings(string treeNavigatedViewModelSettingsName, string nodeTreeNavigatedViewModelSettingsName)
        {
            // These bindings are transient with activation hooks, so every resolution of the named
            // settings loader or saver calls RegisterLoader or RegisterSaver again rather than
            // once.
            Bind<ITreeNavigatedViewModelSettingsLoader>()
                .To<TreeNavigatedViewModelSettingsLoader>()
                .InTransientScope()
                .Named(treeNavigatedViewModelSettingsName)
                .WithConstructorArgument("nodeName", nodeTreeNavigatedViewModelSettingsName)
                .OnActivation(RegisterLoader);

            Bind<ITreeNavigatedViewModelSettingsSaver>()
                .To<TreeNavigatedViewModelSettingsSaver>()
                .InTransientScope()
                .Named(treeNavigatedViewModelSettingsName)
                .WithConstructorArgument("nodeName", nodeTreeNavigatedViewModelSettingsName)
                .OnActivation(RegisterSaver);
        }
    }
}
