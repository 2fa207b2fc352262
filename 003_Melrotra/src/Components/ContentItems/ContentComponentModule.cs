/*
 * Registers the content-items component with Ninject: a named singleton component with its view,
 * presenter, view models, ribbon provider, ribbon commands, clipboard handling and settings. Many
 * bindings carry WhenAnyAncestorNamed(ModuleName), so they apply only when resolution happens
 * beneath the component named "contentitems", which lets other components bind the same interfaces
 * differently. Types wired to the event broker register when activated and unregister when
 * deactivated. Activating the component also creates the language and theme loaders.
 */
using Ninject;
using Ninject.Activation;
using Ninject.Modules;
using Melrotra.Common;
using Melrotra.Components.Base;
using Melrotra.Components.ClipboardContainer;
using Melrotra.Components.OfficeFileHolderBase;
using Melrotra.Solution.LanguageContainer;
using Melrotra.Solution.ThemeDefinitionContainer;
using Melrotra.PatternBase;

namespace Melrotra.Components.ContentItems
{
    public class ContentComponentModule : NinjectModule
    {
        /// <summary>
        /// Serves as the component's binding name, the ancestor condition for scoped bindings and
        /// the component id in its setting.
        /// </summary>
        public const string ModuleName = "contentitems";
        public const string SetDefaultCommand = "SetDefaultCommand";
        public const string EditContentCommand = "EditContentCommand";
        public const string LinkContentCommand = "LinkContentCommand";

        public override void Load()
        {
            // The two OnActivation actions run in the order registered: event broker registration
            // first, then CreateDependencies.
            Bind<IComponent>()
                .To<Component>()
                .InSingletonScope()
                .Named(ModuleName)
                .OnActivation(EventBrokerRegistrar.RegisterOnEventBrokerSynchronized)
                .OnDeactivation(EventBrokerRegistrar.UnregisterFromEventBroker)
                .OnActivation(CreateDependencies);
            
            Bind<IContentItemViewModel>()
                .To<ContentItemViewModel>()
                .InTransientScope()
                .OnActivation(EventBrokerRegistrar.RegisterOnEventBrokerSynchronized)
                .OnDeactivation(EventBrokerRegistrar.UnregisterFromEventBroker);

            Bind<IComponentView>()
                .To<ContentView>()
                .WhenAnyAncestorNamed(ModuleName)
                .InSingletonScope()
                .OnActivation(EventBrokerRegistrar.RegisterOnEventBrokerSynchronized)
                .OnDeactivation(EventBrokerRegistrar.UnregisterFromEventBroker);

            Bind<IWindowHost>()
                .To<WindowHost>()
                .WhenAnyAncestorNamed(ModuleName)
                .InTransientScope();

            Bind<IWindowHostView>()
                .To<WindowHostView>()
                .WhenAnyAncestorNamed(ModuleName)
                .InTransientScope();

            Bind<IOfficeFileHolderViewModel>()
                .To<OfficeFileHolderViewModel>()
                .WhenAnyAncestorNamed(ModuleName)
                .InSingletonScope();

            // One ContentViewModel singleton serves both interfaces, and this binding has no
            // ancestor condition, so it applies outside this component as well.
            Bind<IContentViewModel, IDefaultLanguageProvider>()
                .To<ContentViewModel>()
                .InSingletonScope();

            Bind<ILinkViewModel>()
                .To<LinkViewModel>()
                .InTransientScope()
                .OnActivation(EventBrokerRegistrar.RegisterOnEventBrokerSynchronized)
                .OnDeactivation(EventBrokerRegistrar.UnregisterFromEventBroker);

            Bind<IComponentPresenter>()
                .To<ContentPresenter>()
                .WhenAnyAncestorNamed(ModuleName)
                .InSingletonScope()
                .OnActivation(EventBrokerRegistrar.RegisterOnEventBrokerSynchronized)
                .OnDeactivation(EventBrokerRegistrar.UnregisterFromEventBroker);

            Bind<IDetailViewSelector>()
                .To<DetailViewSelector>()
                .InTransientScope();

            Bind<IContentItemLinkDetailsView>()
                .To<ContentItemLinkDetailsView>()
                .InTransientScope();

            // Built by CreateSetting once and then reused within this component's resolutions.
            Bind<IComponentSetting>()
                .ToMethod(CreateSetting)
                .WhenAnyAncestorNamed(ModuleName)
                .InSingletonScope();

            Bind<IContentComponentFactory>()
                .To<ContentComponentFactory>()
                .InTransientScope();

            Bind<IContentFileLoader>()
                .To<ContentFileLoader>()
                .InTransientScope();

            Bind<IRibbonProvider>()
                .To<ContentItemsRibbonProvider>()
                .WhenAnyAncestorNamed(ModuleName)
                .InSingletonScope()
                .OnActivation(EventBrokerRegistrar.RegisterOnEventBrokerSynchronized)
                .OnDeactivation(EventBrokerRegistrar.UnregisterFromEventBroker);

            // The three ribbon command bindings differ only by name and are resolved by the
            // constants above; this one, unlike the other two, has no event broker registration.
            Bind<IRibbonCommand>()
                .To<SetDefaultCommand>()
                .InTransientScope()
                .Named(SetDefaultCommand);

            Bind<IRibbonCommand>()
                .To<EditContentCommand>()
                .InTransientScope()
                .Named(EditContentCommand)
                .OnActivation(EventBrokerRegistrar.RegisterOnEventBrokerSynchronized)
                .OnDeactivation(EventBrokerRegistrar.UnregisterFromEventBroker);

            Bind<IRibbonCommand>()
                .To<LinkContentCommand>()
                .InTransientScope()
                .Named(LinkContentCommand)
                .OnActivation(EventBrokerRegistrar.RegisterOnEventBrokerSynchronized)
                .OnDeactivation(EventBrokerRegistrar.UnregisterFromEventBroker);

            Bind<IClipboardInteractor>()
                .To<ClipboardInteractor>()
                .WhenAnyAncestorNamed(ModuleName)
                .InTransientScope();

            // Within this component, the copy, cut and paste command interfaces resolve to their
            // Disabled implementations.
            Bind<ICopyCommand>()
                .To<DisabledCopyCommand>()
                .WhenAnyAncestorNamed(ModuleName)
                .InTransientScope();

            Bind<ICutCommand>()
                .To<DisabledCutCommand>()
                .WhenAnyAncestorNamed(ModuleName)
                .InTransientScope();

            Bind<IPasteCommand>()
                .To<DisabledPasteCommand>()
                .WhenAnyAncestorNamed(ModuleName)
                .InTransientScope();
        }

        private static IComponentSetting CreateSetting(IContext activationContext)
        {
            // The caption is translate markup with a key and default text, not plain text; it
            // still passes ComponentSetting's non-blank check.
            return new ComponentSetting(ModuleName, "<translate qualifiedKey=\"Components.ContentItems\" key=\"ContentItems\" default=\"Content items\" />", SortBy.Alphabetical, "/melrotra.Solution;component/Components/ContentItems/Images/content");
        }

        /// <summary>
        /// Resolving these forces the loaders to be created when the component activates; the
        /// returned instances are discarded.
        /// </summary>
        private static void CreateDependencies(IContext context, IComponent component)
        {
            context.Kernel.Get<ILanguagesLoader>();
            context.Kernel.Get<ISolutionThemeDefinitionLoader>();
        }
    }
}
