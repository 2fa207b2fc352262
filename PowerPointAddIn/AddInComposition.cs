namespace Melrotra.PowerPointAddIn
{
    using Melrotra.Common;
    using Melrotra.Common.Compresssion;
    using Melrotra.Common.License;
    using Melrotra.Connectors;
    using Melrotra.Office.Controller.Expressions;
    using Melrotra.Office.Interface;
    using Melrotra.PowerPointMasterTemplate;
    using Melrotra.Solution;
    using Melrotra.Solution.ContentConfiguration;
    using Melrotra.Solution.ContentItems;
    using Melrotra.Solution.ContentReader;
    using Melrotra.Solution.FileProperties;
    using Melrotra.Solution.PowerPoint.Controller;
    using Melrotra.Solution.PowerPoint.Controller.SmartObject;
    using Melrotra.Solution.PowerPoint.Controller.Themes;
    using Melrotra.Solution.PowerPoint.Facade;
    using Melrotra.Solution.PowerPoint.Interface;
    using Melrotra.Solution.PowerPointContainer;
    using Melrotra.Solution.Shortcut;
    using Melrotra.Solution.ThemeDefinitionContainer;
    using Ninject;

    /// <summary>
    ///   Composes the add-in's kernel. The parts that bind no view are kept apart from the dialogs,
    ///   so they can also run where WPF doesn't.
    /// </summary>
    public static class AddInComposition
    {
        /// <summary>
        /// The infrastructure and solution modules, and those of the add-in's handlers that bind
        /// no view; the content items they load take their properties file from the master
        /// template's module, which the presentations are made from.
        /// </summary>
        public static void LoadModules(IKernel kernel)
        {
            kernel.Load(
                new LoggerModule(),
                new CommonModule(),
                new LicenseModule(),
                new FileHandlingModule(),
                new CompressionModule(),
                new DeterminePathBySolutionSolutionModule(),
                new MelrotraFileBaseModule(),
                new ContentItemsModule(),
                new ContentReaderModule(),
                new FilePropertiesModule(),
                new ShortcutModule(),
                new ConnectorModule(),
                new ThemeDefinitionModule(),
                new ContentConfigurationModule(),
                new PowerPointMasterTemplateModule(),
                new PowerPointFacadeModule(),
                new ThemesModule(),
                new SmartObjectHandlerModule(),
                new ExpressionResolverModule(),
                new PowerPointControllerModule(),
                new PowerPointRibbonModule());
        }

        /// <summary>
        /// Readies the ribbon for PowerPoint's callbacks: the solution's ribbon, the expressions,
        /// the ribbon's factory and logger, the holder that turns its callbacks and PowerPoint's
        /// document events into events, and the controller that answers them.
        /// </summary>
        public static IPowerPointApplicationRibbonHolder Start(IKernel kernel, object application, Ribbon ribbon)
        {
            kernel.Get<IPowerPointRibbonLoader>().Load();
            kernel.Get<IExpressionResolver>().Initialize();

            // The handlers reach PowerPoint through the facade's application, so it is this one.
            ((PowerPointApplication)kernel.Get<IApplication>()).Initialize(application);

            var factory = kernel.Get<IPowerPointFactory>();
            ribbon.Initialize(factory, kernel.Get<ILegacyLogger>());
            var ribbonHolder = factory.CreateApplicationRibbonHolder((Microsoft.Office.Interop.PowerPoint.Application)application, ribbon);
            kernel.Get<IPowerPointRibbonController>().Subscribe(ribbonHolder);
            return ribbonHolder;
        }
    }
}
