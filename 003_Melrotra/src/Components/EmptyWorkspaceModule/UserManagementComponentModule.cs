using Ninject;
using Ninject.Activation;
using Ninject.Modules;
using Melrotra.Common;
using Melrotra.Components.EmptyWorkspace;
using Melrotra.Solution.UserManagementContainer;

namespace Melrotra.Components.EmptyWorkspaceModule
{
    /// <summary>
    /// Module for managing users, roles and permissions.
    /// </summary>
    public class UserManagementComponentModule : NinjectModule
    {
        #region Constants

        /// <summary>
        /// The module's name.
        /// </summary>
        public const string ModuleName = "usermanagement";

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
                .OnActivation(CreateDependencies)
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
            Bind<IComponentSetting>()
                .ToConstant(CreateSetting())
                .WhenAnyAncestorNamed(ModuleName);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Creates the component.
        /// </summary>
        /// <returns>The component and setting integration.</returns>
        private static IComponentSetting CreateSetting()
        {
            return new ComponentSetting(ModuleName, "<translate>UserManagement</translate>", SortBy.AddOrder, "/melrotra.Solution;component/Components/EmptyWorkspaceModule/Images/users3");
        }

        /// <summary>
        /// Creates the dependencies the component requires before it can activate.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="component">The component.</param>
        private static void CreateDependencies(IContext context, IComponent component)
        {
            // Results are discarded; the calls only force these services to be created, which
            // lasts only if their bindings are singletons.
            context.Kernel.Get<IUserManagementLoader>();
            context.Kernel.Get<IUserManagementSaver>();
            context.Kernel.Get<IUserManagementValidator>();
        }

        #endregion
    }
}
