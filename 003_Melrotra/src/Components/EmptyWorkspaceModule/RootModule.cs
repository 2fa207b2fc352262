/*
 * Wires the root component: a singleton Component named "root" that is registered with the event
 * broker, an empty-workspace view and presenter, a settings entry, a singleton RootRibbonProvider,
 * and three ribbon commands. The view, presenter, setting and ribbon provider resolve only beneath
 * the root component. The commands are bound by name with no ancestor condition, so each request
 * for IRibbonCommand under one of the name constants gets a new instance.
 */
using Ninject.Modules;
using Melrotra.Common;
using Melrotra.Components.Base;
using Melrotra.Components.EmptyWorkspace;
using Melrotra.PatternBase;
using Melrotra.Solution;

namespace Melrotra.Components.EmptyWorkspaceModule
{
    /// <summary>
    /// Module added to the root planet.
    /// </summary>
    public class RootModule : NinjectModule
    {
        #region Constants

        /// <summary>
        /// The copy command identifier.
        /// </summary>
        public const string CopyCommand = "CopyCommand";

        /// <summary>
        /// The cut command identifier.
        /// </summary>
        public const string CutCommand = "CutCommand";

        /// <summary>
        /// The paste command identifier.
        /// </summary>
        public const string PasteCommand = "PasteCommand";

        /// <summary>
        /// The module's name.
        /// </summary>
        public const string ModuleName = "root";

        #endregion

        #region NinjectModule Members

        /// <summary>
        /// Initializes the module.
        /// </summary>
        public override void Load()
        {
            Bind<IComponent>()
                .To<Component>()
                .InSingletonScope()
                .Named(ModuleName)
                .OnActivation(EventBrokerRegistrar.RegisterOnEventBrokerSynchronized)
                .OnDeactivation(EventBrokerRegistrar.UnregisterFromEventBroker);
            // Transient here, unlike the singleton view and presenter of the other empty-workspace
            // modules, so each resolution under the root creates a fresh instance.
            Bind<IComponentView>()
                .To<EmptyWorkspaceView>()
                .WhenAnyAncestorNamed(ModuleName)
                .InTransientScope();
            Bind<IComponentPresenter>()
                .To<EmptyWorkspacePresenter>()
                .WhenAnyAncestorNamed(ModuleName)
                .InTransientScope();
            Bind<IComponentSetting>()
                .ToConstant(CreateSetting())
                .WhenAnyAncestorNamed(ModuleName);
            // The provider is a singleton, so the tabs it caches are built once; it is also
            // registered with the event broker on activation.
            Bind<IRibbonProvider>()
                .To<RootRibbonProvider>()
                .WhenAnyAncestorNamed(ModuleName)
                .InSingletonScope()
                .OnActivation(EventBrokerRegistrar.RegisterOnEventBrokerSynchronized)
                .OnDeactivation(EventBrokerRegistrar.UnregisterFromEventBroker);
            // The names keep the three IRibbonCommand registrations apart; resolve a command by
            // passing one of these name constants.
            Bind<IRibbonCommand>()
                .To<CopyCommand>()
                .InTransientScope()
                .Named(CopyCommand);
            Bind<IRibbonCommand>()
                .To<CutCommand>()
                .InTransientScope()
                .Named(CutCommand);
            Bind<IRibbonCommand>()
                .To<PasteCommand>()
                .InTransientScope()
                .Named(PasteCommand);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Creates the component.
        /// </summary>
        /// <returns>The component and setting integration.</returns>
        private static IComponentSetting CreateSetting()
        {
            // Passes string.Empty as the image path, where the other modules pass a component
            // image resource.
            return new ComponentSetting(ModuleName, "<translate>Root</translate>", SortBy.AddOrder, string.Empty);
        }

        #endregion
    }
}
