/*
 * Binds the users component for Ninject. The component is a singleton named by ModuleName. Most
 * other bindings carry WhenAnyAncestorNamed(ModuleName), so they apply only while that component
 * is being resolved. The component, its presenter and its ribbon provider register with the event
 * broker on activation and unregister on deactivation. The delete command is bound under a topic
 * name, so it can be resolved by that name.
 */
using Ninject.Activation;
using Ninject.Modules;
using Melrotra.Common;
using Melrotra.Components.Base;
using Melrotra.Components.ClipboardContainer;
using Melrotra.PatternBase;

namespace Melrotra.Components.Users
{
    /// <summary>
    /// Registers the users component, its view, presenter, ribbon and clipboard commands with
    /// Ninject. Users are not copied, so copy and paste are disabled, and with them cut.
    /// </summary>
    public class UsersModule : NinjectModule
    {
        /// <summary>
        /// The delete command's binding is named by this value, so it can be requested by the same
        /// string.
        /// </summary>
        public const string DeleteUserCommand = "topic://DeleteUserCommand";
        /// <summary>
        /// UsersPresenter compares the selected component's IdName against this value to tell
        /// whether the users component is still in front.
        /// </summary>
        public const string ModuleName = "users";

        public override void Load()
        {
            Bind<IComponent>().To<Component>().InSingletonScope().Named(ModuleName).OnActivation(EventBrokerRegistrar.RegisterOnEventBrokerSynchronized).OnDeactivation(EventBrokerRegistrar.UnregisterFromEventBroker);
            Bind<IComponentView>().To<UsersView>().WhenAnyAncestorNamed(ModuleName).InSingletonScope();
            Bind<IComponentPresenter>().To<UsersPresenter>().WhenAnyAncestorNamed(ModuleName).InSingletonScope().OnActivation(EventBrokerRegistrar.RegisterOnEventBrokerSynchronized).OnDeactivation(EventBrokerRegistrar.UnregisterFromEventBroker);

            // One shared view model, so the commands, view and presenter all work on the same users.
            Bind<IUsersViewModel>().To<UsersViewModel>().InSingletonScope();
            // The setting comes from CreateSetting rather than a type binding; the singleton scope
            // builds it only once.
            Bind<IComponentSetting>().ToMethod(CreateSetting).WhenAnyAncestorNamed(ModuleName).InSingletonScope();
            // Transient, so each request gets a new detail view; UsersView takes the one it
            // receives and places it in its detail area.
            Bind<IUserDetailView>().To<UserDetailView>().InTransientScope();
            Bind<IRibbonProvider>().To<UsersRibbonProvider>().WhenAnyAncestorNamed(ModuleName).InSingletonScope().OnActivation(EventBrokerRegistrar.RegisterOnEventBrokerSynchronized).OnDeactivation(EventBrokerRegistrar.UnregisterFromEventBroker);
            Bind<IRibbonCommand>().To<DeleteUserCommand>().InSingletonScope().Named(DeleteUserCommand);

            Bind<IClipboardInteractor>().To<ClipboardInteractor>().WhenAnyAncestorNamed(ModuleName).InTransientScope();
            Bind<ICopyCommand>().To<DisabledCopyCommand>().WhenAnyAncestorNamed(ModuleName).InTransientScope();
            Bind<ICutCommand>().To<UsersCutCommand>().WhenAnyAncestorNamed(ModuleName).InTransientScope();
            Bind<IPasteCommand>().To<DisabledPasteCommand>().WhenAnyAncestorNamed(ModuleName).InTransientScope();
        }

        private static IComponentSetting CreateSetting(IContext activationContext)
        {
            // Translate markup for the caption, ascending sort, and the path of the component's
            // image.
            return new ComponentSetting(ModuleName, "<translate qualifiedKey=\"Components.Users\" key=\"Users\" default=\"Users\" />", SortBy.Ascending, "/melrotra.Solution;component/Components/Users/Images/user");
        }
    }
}
