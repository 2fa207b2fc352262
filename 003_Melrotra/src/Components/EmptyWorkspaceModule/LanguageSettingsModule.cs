/*
 * Registers a languages settings component with Ninject: a singleton Component named
 * "languagesettings" that joins the event broker when activated and leaves it when deactivated. It
 * also registers the empty-workspace view and presenter and a settings entry, which the kernel
 * hands out only for requests made beneath that named component.
 */
using Ninject.Modules;
using Melrotra.Common;
using Melrotra.Components.EmptyWorkspace;

namespace Melrotra.Components.EmptyWorkspaceModule
{
    /// <summary>
    /// Module for setting the application's languages.
    /// </summary>
    public class LanguageSettingsModule : NinjectModule
    {
        #region Constants

        /// <summary>
        /// The module's name.
        /// </summary>
        public const string ModuleName = "languagesettings";

        #endregion

        #region NinjectModule Members

        /// <summary>
        /// Initializes the module.
        /// </summary>
        public override void Load()
        {
            #region Bindings

            // Singleton scope means activation, and so the event broker registration, happens once
            // per kernel for this name.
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
            // WhenParentNamed matches only when the direct parent request is the named component,
            // which is narrower than the any-ancestor condition on the view and presenter. The
            // constant is built once, when Load runs.
            Bind<IComponentSetting>()
                .ToConstant(CreateSetting())
                .WhenParentNamed(ModuleName);
            #endregion
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Creates the setting for the languages.
        /// </summary>
        /// <returns>The component and settings integration.</returns>
        private static IComponentSetting CreateSetting()
        {
            return new ComponentSetting(ModuleName, "<translate>Languages</translate>", SortBy.AddOrder, "/melrotra.Solution;component/Components/EmptyWorkspaceModule/Images/earth");
        }

        #endregion
    }
}
