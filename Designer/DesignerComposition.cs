namespace Melrotra.Designer
{
    using System.Linq;
    using System.Threading;
    using Appccelerate.EventBroker;
    using Melrotra.ApplicationCommon.Localization;
    using Melrotra.Common;
    using Melrotra.Common.Compresssion;
    using Melrotra.Common.License;
    using Melrotra.Solution;
    using Ninject;
    using Ninject.Extensions.ContextPreservation;
    using Ninject.Extensions.Factory;
    using Ninject.Extensions.Interception;
    using Ninject.Modules;

    /// <summary>
    ///   Composes the designer's kernel. The parts that bind no view are kept apart from the
    ///   components, so they can also run where WPF doesn't.
    /// </summary>
    public static class DesignerComposition
    {
        /// <summary>
        /// Must run on the user interface thread, whose synchronization context is captured.
        /// </summary>
        public static IKernel CreateKernel()
        {
            var kernel = new StandardKernel(
                new NinjectSettings { LoadExtensions = false },
                new FuncModule(),
                new ContextPreservationModule(),
                new LinFuModule());
            kernel.Bind<IEventBroker>().To<EventBroker>().InSingletonScope();
            kernel.Bind<IUserInterfaceThreadSynchronizer>().ToConstant(new UserInterfaceThreadSynchronizer(SynchronizationContext.Current));
            kernel.Load(new LocalizationModule());
            return kernel;
        }

        /// <summary>
        /// Loads the translations, then the infrastructure and the solution.
        /// </summary>
        public static void LoadInfrastructure(IKernel kernel)
        {
            kernel.Get<ITranslationBootstrapper>().LoadLocalization();
            kernel.Load(
                new LoggerModule(),
                new CommonModule(),
                new LicenseModule(),
                new FileHandlingModule(),
                new FileDialogModule(),
                new CompressionModule(),
                new DeterminePathBySolutionSolutionModule());
        }

        /// <summary>
        /// Resolves every component and every loader and saver the loaded modules bind, since they
        /// join the solution handler only when resolved, then loads the solution if there is one.
        /// </summary>
        public static void LoadSolution(IKernel kernel)
        {
            var bindings = kernel.GetModules().OfType<NinjectModule>().SelectMany(module => module.Bindings)
                .Where(binding => !binding.IsConditional
                    && (binding.Service == typeof(Components.IComponent)
                        || typeof(ISolutionContentLoader).IsAssignableFrom(binding.Service)
                        || typeof(ISolutionContentSaver).IsAssignableFrom(binding.Service)))
                .ToList();

            foreach (var binding in bindings)
            {
                kernel.Get(binding.Service, metadata => metadata.Name == binding.Metadata.Name);
            }

            if (kernel.Get<ISolutionExistanceChecker>().ExistsSolution())
            {
                kernel.Get<ISolutionHandler>().Load();
            }
        }
    }
}
