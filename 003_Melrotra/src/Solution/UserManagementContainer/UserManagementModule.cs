/*
 * Binds the user management services as singletons. On activation, the loader and the saver each
 * register with the solution content storage registrar, together with translate markup for the
 * text and an image to show while they run.
 */
using Ninject;
using Ninject.Activation;
using Ninject.Modules;

namespace Melrotra.Solution.UserManagementContainer
{
    public class UserManagementModule : NinjectModule
    {
        public override void Load()
        {
            // Singletons, so the loader and saver register with the solution handler once, on
            // their first resolution, and all of them share one set of users and groups.
            Bind<IUserManagement>().To<UserManagement>().InSingletonScope();
            // Nothing in this module resolves the loader, so it is registered only when some other
            // code first asks the kernel for it.
            Bind<IUserManagementLoader>().To<UserManagementLoader>().InSingletonScope().OnActivation(RegisterLoader);
            Bind<IUserManagementSaver>().To<UserManagementSaver>().InSingletonScope().OnActivation(RegisterSaver);
            Bind<IUserManagementValidator>().To<UserManagementValidator>().InSingletonScope();
            Bind<IProductFunctionLoader>().To<ProductFunctionLoader>().InSingletonScope();
            Bind<IUserRightsHandler>().To<UserRightsHandler>().InSingletonScope();
        }

        /// <summary>
        /// The registrar comes from the kernel at activation time, so it has to be bound by the
        /// time the loader is first resolved; otherwise Get throws.
        /// </summary>
        private static void RegisterLoader(IContext context, ISolutionContentLoader loader)
        {
            context.Kernel.Get<ISolutionContentStorageRegistrar>().RegisterSolutionContentLoader(new SolutionContentLoaderDescriptor
            {
                Loader = loader,
                Text = "<translate qualifiedKey=\"SolutionContentLoader.LoadingUserManagement\" key=\"LoadingUserManagement\" default=\"Loading user management\" />",
                ImageSource = "/melrotra.Solution;component/Components/EmptyWorkspaceModule/Images/users3_default_32.png"
            });
        }

        /// <summary>
        /// The saver's descriptor uses the same image as the loader's and differs only in its text
        /// key.
        /// </summary>
        private static void RegisterSaver(IContext context, ISolutionContentSaver saver)
        {
            context.Kernel.Get<ISolutionContentStorageRegistrar>().RegisterSolutionContentSaver(new SolutionContentSaverDescriptor
            {
                Saver = saver,
                Text = "<translate qualifiedKey=\"SolutionContentLoader.SavingUserManagement\" key=\"SavingUserManagement\" default=\"Saving user management\" />",
                ImageSource = "/melrotra.Solution;component/Components/EmptyWorkspaceModule/Images/users3_default_32.png"
            });
        }
    }
}
