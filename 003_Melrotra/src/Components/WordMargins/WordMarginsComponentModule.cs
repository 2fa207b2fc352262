using Melrotra.Common;
using Melrotra.Components.Base;
using Melrotra.Components.ClipboardContainer;
using Melrotra.Components.EmptyWorkspaceModule;
using Melrotra.Localization;
using Melrotra.PatternBase;
using Ninject.Activation;
using Ninject.Extensions.Factory;
using Ninject.Modules;

namespace Melrotra.Components.WordMargins
{
    /// <summary>
    /// The margins component of a Word master template: its tree of layout sets and page setups,
    /// ribbon and clipboard commands. The configuration it edits, with its loader and saver, comes
    /// with the package's WordMarginsModule.
    /// </summary>
    public class WordMarginsComponentModule : NinjectModule
    {
        public const string ModuleName = "wordmargins";

        /// <summary>
        /// The name WordMarginsCutCommand takes its delete command by.
        /// </summary>
        public const string DeleteWordMarginItemCommand = "DeleteWordMarginItemCommand";

        public override void Load()
        {
            this.Bind<IComponent>().To<Component>().InSingletonScope().Named(ModuleName)
                .OnActivation(EventBrokerRegistrar.RegisterOnEventBrokerSynchronized)
                .OnDeactivation(EventBrokerRegistrar.UnregisterFromEventBroker);
            this.Bind<IComponentView>().To<MarginsView>().WhenAnyAncestorNamed(ModuleName).InSingletonScope();
            this.Bind<IComponentSetting>().ToMethod(CreateSetting).WhenAnyAncestorNamed(ModuleName).InSingletonScope();
            this.Bind<IComponentPresenter>().To<MarginsPresenter>().WhenAnyAncestorNamed(ModuleName).InSingletonScope()
                .OnActivation(EventBrokerRegistrar.RegisterOnEventBrokerSynchronized)
                .OnDeactivation(EventBrokerRegistrar.UnregisterFromEventBroker);
            this.Bind<IRibbonProvider>().To<WordMarginsRibbonProvider>().WhenAnyAncestorNamed(ModuleName).InSingletonScope()
                .OnActivation(EventBrokerRegistrar.RegisterOnEventBrokerSynchronized)
                .OnDeactivation(EventBrokerRegistrar.UnregisterFromEventBroker);

            // One shared root, so the view, the presenter and the commands work on the same tree.
            this.Bind<IMarginsRootViewModel>().To<MarginsRootViewModel>().InSingletonScope();
            this.Bind<ILayoutSetViewModel>().To<LayoutSetViewModel>().InTransientScope();
            this.Bind<IPageSetupViewModel>().To<PageSetupViewModel>().InTransientScope();
            this.Bind<IPageSetupContainerPresenter>().To<PageSetupContainerPresenter>().InTransientScope();
            this.Bind<IMarginsViewModelFactory>().ToFactory();

            // The ribbon's cut, copy and paste buttons hand on to the view's clipboard command
            // bindings, as the solution's root binds them; a package has no root.
            this.Bind<IRibbonCommand>().To<DeleteWordMarginItemCommand>().InTransientScope().Named(DeleteWordMarginItemCommand);
            this.Bind<IRibbonCommand>().To<CutCommand>().WhenAnyAncestorNamed(ModuleName).Named(RootModule.CutCommand);
            this.Bind<IRibbonCommand>().To<CopyCommand>().WhenAnyAncestorNamed(ModuleName).Named(RootModule.CopyCommand);
            this.Bind<IRibbonCommand>().To<PasteCommand>().WhenAnyAncestorNamed(ModuleName).Named(RootModule.PasteCommand);

            this.Bind<IClipboardInteractor>().To<ClipboardInteractor>().WhenAnyAncestorNamed(ModuleName).InTransientScope();
            this.Bind<ICopyCommand>().To<WordMarginsCopyCommand>().WhenAnyAncestorNamed(ModuleName).InTransientScope();
            this.Bind<ICutCommand>().To<WordMarginsCutCommand>().WhenAnyAncestorNamed(ModuleName).InTransientScope();
            this.Bind<IPasteCommand>().To<WordMarginsPasteCommand>().WhenAnyAncestorNamed(ModuleName).InTransientScope();
        }

        /// <summary>
        /// The icon is the one the package's loading and saving tasks show.
        /// </summary>
        private static IComponentSetting CreateSetting(IContext activationContext)
        {
            return new ComponentSetting(ModuleName, MultisegmentStringResolver.CreateText("Components.WordMargins", "Margins"), SortBy.None, "/melrotra.Solution;component/Components/WordMargins/Images/layoutset");
        }
    }
}
