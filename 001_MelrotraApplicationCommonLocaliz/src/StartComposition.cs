namespace Melrotra.ApplicationCommon.Localization
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using Appccelerate.EventBroker;
    using Melrotra.Common;
    using Melrotra.Solution;
    using Ninject;
    using Ninject.Extensions.ContextPreservation;
    using Ninject.Extensions.Factory;
    using Ninject.Extensions.Interception;
    using Ninject.Modules;
    using Ninject.Parameters;

    /// <summary>
    ///   What the designer's and the add-in's starts compose alike: the kernel, and the solution
    ///   loaded with every loader and saver of their modules.
    /// </summary>
    public static class StartComposition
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

            // The tree settings loader and saver of one name share one settings object, as the
            // presenter that takes all three in one call shares it.
            var treeSettings = new Dictionary<string, ITreeNavigatedViewModelSettings>();
            foreach (var binding in bindings)
            {
                var name = binding.Metadata.Name;
                if (binding.Service != typeof(ITreeNavigatedViewModelSettingsLoader) && binding.Service != typeof(ITreeNavigatedViewModelSettingsSaver))
                {
                    kernel.Get(binding.Service, metadata => metadata.Name == name);
                    continue;
                }

                if (!treeSettings.ContainsKey(name))
                {
                    treeSettings[name] = kernel.Get<ITreeNavigatedViewModelSettings>();
                }

                kernel.Get(binding.Service, metadata => metadata.Name == name, new ConstructorArgument("treeNavigatedViewModelSettings", treeSettings[name]));
            }

            if (kernel.Get<ISolutionExistanceChecker>().ExistsSolution())
            {
                kernel.Get<ISolutionHandler>().Load();
            }
        }
    }
}
