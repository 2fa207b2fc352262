/*
 * Registers the themes settings component with Ninject: a singleton Component named "themes" that
 * registers with the event broker on activation and unregisters on deactivation. Its
 * empty-workspace view, presenter and settings entry are bound as well, and they resolve only when
 * a request is made beneath that named component, so they do not clash with the same interfaces
 * bound by the sibling modules.
 */
using Ninject.Modules;
using Melrotra.Common;
using Melrotra.Components.EmptyWorkspace;

namespace Melrotra.Components.EmptyWorkspaceModule
{
    /// <summary>
    /// Module for defining the theme layouts.
    /// </summary>
    public class ThemesComponentModule : NinjectModule
    {
        #region Constants

        /// <summary>
        /// The module's name.
        /// </summary>
        public const string ModuleName = "themes";

        #endregion

        #region NinjectModule Members

        /// <summary>
        /// Initializes the module.
        /// </summary>
        public override void Load()
        {
            #region Bindings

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
            // The setting constant is created once during Load and handed to any request made
            // beneath the named component.
            Bind<IComponentSetting>()
                .ToConstant(CreateSetting())
                .WhenAnyAncestorNamed(ModuleName);

            #endregion
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Creates the setting for the defining the theme layouts.
        /// </summary>
        /// <returns>The component and setting integration.</returns>
        private static IComponentSetting CreateSetting()
        {
            // Unlike the inline <translate>Languages</translate> form, the title here is a
            // self-closing translate element carrying qualifiedKey, key and default attributes;
            // the escaped quotes keep it a single C# string.
            return new ComponentSetting(ModuleName, "<translate qualifiedKey=\"EmptyWorkspaceModule.Themes\" key=\"Themes\" default=\"Themes\" />", SortBy.AddOrder, "/melrotra.Solution;component/Components/ThemeDefinition/Images/themedefinition");
        }

        #endregion
    }
}
