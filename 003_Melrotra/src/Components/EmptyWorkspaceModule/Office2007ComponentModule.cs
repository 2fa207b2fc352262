using Ninject.Modules;
using Melrotra.Common;
using Melrotra.Components.EmptyWorkspace;

namespace Melrotra.Components.EmptyWorkspaceModule
{
    /// <summary>
    /// Module for setting how controls, buttons and columns are displayed in Office 2007 UI.
    /// </summary>
    public class Office2007ComponentModule : NinjectModule
    {
        #region Constants

        /// <summary>
        /// The module's name.
        /// </summary>
        public const string ModuleName = "office2007";

        #endregion

        #region NinjectModule Members

        /// <summary>
        /// Initializes the module.
        /// </summary>
        public override void Load()
        {
            // Named singleton, so other modules' components of the same type stay separate
            // instances.
            Bind<IComponent>()
                .To<Component>()
                .InSingletonScope()
                .Named(ModuleName)
                .OnActivation(EventBrokerRegistrar.RegisterOnEventBrokerSynchronized)
                .OnDeactivation(EventBrokerRegistrar.UnregisterFromEventBroker);
            Bind<IComponentView>()
                .To<EmptyWorkspaceView>()
                .WhenAnyAncestorNamed(ModuleName)
                .InSingletonScope();
            Bind<IComponentPresenter>()
                .To<EmptyWorkspacePresenter>()
                .WhenAnyAncestorNamed(ModuleName)
                .InSingletonScope();
            // Matches any ancestor named office2007, so objects nested below the component get
            // this setting too.
            Bind<IComponentSetting>()
                .ToConstant(CreateSetting())
                .WhenAnyAncestorNamed(ModuleName);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Creates the setting for how controls, buttons and columns are displayed in Office 2007 UI.
        /// </summary>
        /// <returns>The component and settings integration.</returns>
        private static IComponentSetting CreateSetting()
        {
            // Sorted by position rather than add order, unlike the languages and themes pages.
            return new ComponentSetting(ModuleName, "<translate>Ribbons</translate>", SortBy.Position, "/melrotra.Solution;component/Components/OfficeIntegration/Office2007/Images/ribbon");
        }

        #endregion
    }
}
