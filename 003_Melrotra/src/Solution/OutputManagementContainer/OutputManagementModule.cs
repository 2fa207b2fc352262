/*
 * Registers output management with the container. The model and its loader are singletons, the
 * factory is transient, and the loader signs up with the solution content storage the first time
 * it is activated.
 */
namespace Melrotra.Solution.OutputManagementContainer
{
    using Ninject;
    using Ninject.Modules;

    public class OutputManagementModule : NinjectModule
    {
        public override void Load()
        {
            // Because of singleton scope, OnActivation runs once, when the loader is first
            // created, so it is registered only one time.
            Bind<IOutputManagementLoader>().To<OutputManagementLoader>().InSingletonScope()
                .OnActivation(RegisterLoader);
            Bind<IOutputManagement>().To<OutputManagement>().InSingletonScope();
            // Each resolution gives a new factory. This works because the factory holds no state.
            Bind<IOutputManagementFactory>().To<OutputManagementFactory>().InTransientScope();
        }

        /// <summary>
        /// Resolves the registrar from the kernel and hands it a descriptor that pairs the loader
        /// with the text and image given here.
        /// </summary>
        private static void RegisterLoader(Ninject.Activation.IContext context, ISolutionContentLoader loader)
        {
            context.Kernel.Get<ISolutionContentStorageRegistrar>().RegisterSolutionContentLoader(new SolutionContentLoaderDescriptor
                                                            {
                                                                Loader = loader,
                                                                Text = "<translate>LoadingOutputManagement</translate>",
                                                                ImageSource = "/melrotra.Solution;component/Components/Users/Images/preferences_default_32.png"
                                                            });
        }
    }
}
