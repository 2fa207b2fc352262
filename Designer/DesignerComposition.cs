namespace Melrotra.Designer
{
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using Appccelerate.EventBroker;
    using Melrotra.ApplicationCommon.Localization;
    using Melrotra.Common;
    using Melrotra.Common.Compresssion;
    using Melrotra.Common.License;
    using Melrotra.MasterTemplate;
    using Melrotra.Office.Interface;
    using Melrotra.PowerPointMasterTemplate;
    using Melrotra.PowerPointSmartContent;
    using Melrotra.SmartObject;
    using Melrotra.Solution;
    using Melrotra.Solution.ContentConfiguration;
    using Melrotra.Solution.ContentItems;
    using Melrotra.Solution.FileProperties;
    using Melrotra.Solution.PowerPoint.Facade;
    using Melrotra.Solution.ThemeDefinitionContainer;
    using Melrotra.WordMasterTemplate;
    using Ninject;
    using Ninject.Extensions.ContextPreservation;
    using Ninject.Extensions.Factory;
    using Ninject.Extensions.Interception;
    using Ninject.Modules;
    using Ninject.Parameters;
    using OfficeStandIn.Word;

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
        /// The infrastructure and the solution modules.
        /// </summary>
        public static void LoadInfrastructure(IKernel kernel)
        {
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

        /// <summary>
        /// Loads the modules of the package's type, by its extension; any other path is a Word
        /// master template. One package type per kernel, since they bind the same services. The
        /// PowerPoint packages open their presentations through the PowerPoint facade, the Word
        /// master template its document through the Word stand-in.
        /// </summary>
        public static void LoadPackageModules(IKernel kernel, string packagePath)
        {
            kernel.Load(new MelrotraFileBaseModule(), new ContentItemsModule());
            switch (Path.GetExtension(packagePath).ToLowerInvariant())
            {
                case SmartObjectFile.SmartObjectFileExtension:
                    kernel.Load(new PowerPointFacadeModule(), new SmartObjectModule());
                    break;
                case PowerPointSmartContentFile.PowerPointSmartContentFileExtension:
                    kernel.Load(new PowerPointFacadeModule(), new FilePropertiesModule(), new PowerPointSmartContentModule());
                    break;
                case PowerPointMasterTemplateFile.PowerPointMasterTemplateFileExtension:
                    kernel.Load(new PowerPointFacadeModule(), new ThemeDefinitionModule(), new ContentConfigurationModule(), new PowerPointMasterTemplateModule());
                    break;
                default:
                    kernel.Load(new WordModule(), new WordMasterTemplateModule());
                    break;
            }
        }

        /// <summary>
        /// Opens the package through its type's loader, after the solution is loaded.
        /// </summary>
        public static IMelrotraFileSaver OpenPackage(IKernel kernel, string packagePath)
        {
            var file = kernel.Get<IContentItemsHolder>();
            file.FilePath = packagePath;

            var smartObjectFile = file as ISmartObjectFile;
            var smartContentFile = file as IPowerPointSmartContentFile;
            if (smartObjectFile != null)
            {
                kernel.Get<ISmartObjectLoader>().Load(smartObjectFile);
            }
            else if (smartContentFile != null)
            {
                kernel.Get<IPowerPointSmartContentLoader>().Load(smartContentFile);
            }
            else
            {
                kernel.Get<IMasterTemplateLoader>().Load(kernel.Get<IMasterTemplateFile<IOfficeFile>>());
            }

            return kernel.Get<IMelrotraFileSaver>();
        }
    }
}
