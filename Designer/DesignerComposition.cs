namespace Melrotra.Designer
{
    using System.IO;
    using Melrotra.Common;
    using Melrotra.Common.Compresssion;
    using Melrotra.Common.License;
    using Melrotra.MasterTemplate;
    using Melrotra.Office.Controller.Expressions;
    using Melrotra.Office.Interface;
    using Melrotra.PowerPointMasterTemplate;
    using Melrotra.PowerPointSmartContent;
    using Melrotra.SmartObject;
    using Melrotra.Solution;
    using Melrotra.Solution.ContentConfiguration;
    using Melrotra.Solution.ContentItems;
    using Melrotra.Solution.FileProperties;
    using Melrotra.Solution.PowerPoint.Controller.Themes;
    using Melrotra.Solution.PowerPoint.Facade;
    using Melrotra.Solution.ThemeDefinitionContainer;
    using Melrotra.WordMasterTemplate;
    using Ninject;
    using OfficeStandIn.Word;

    /// <summary>
    ///   Composes the designer's kernel. The parts that bind no view are kept apart from the
    ///   components, so they can also run where WPF doesn't.
    /// </summary>
    public static class DesignerComposition
    {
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
        /// Loads the modules of the package's type, by its extension; any other path is a Word
        /// master template. One package type per kernel, since they bind the same services. The
        /// PowerPoint packages open their presentations through the PowerPoint facade, tagged and
        /// themed as content, the Word master template its document through the Word stand-in.
        /// </summary>
        public static void LoadPackageModules(IKernel kernel, string packagePath)
        {
            kernel.Load(new MelrotraFileBaseModule(), new ContentItemsModule());
            switch (Path.GetExtension(packagePath).ToLowerInvariant())
            {
                case SmartObjectFile.SmartObjectFileExtension:
                    kernel.Load(new PowerPointFacadeModule(), new ThemeDefinitionModule(), new ContentConfigurationModule(), new SmartObjectModule());
                    break;
                case PowerPointSmartContentFile.PowerPointSmartContentFileExtension:
                    kernel.Load(new PowerPointFacadeModule(), new ThemeDefinitionModule(), new ContentConfigurationModule(), new FilePropertiesModule(), new PowerPointSmartContentModule());
                    break;
                case PowerPointMasterTemplateFile.PowerPointMasterTemplateFileExtension:
                    kernel.Load(new PowerPointFacadeModule(), new ThemeDefinitionModule(), new ContentConfigurationModule(), new PowerPointMasterTemplateModule());
                    break;
                default:
                    kernel.Load(new WordModule(), new WordMasterTemplateModule());
                    return;
            }

            // What the content items editor opens and themes the content presentations with.
            kernel.Load(new ExpressionResolverModule(), new ThemesModule());
        }

        /// <summary>
        /// Opens the package through its type's loader, after the solution is loaded.
        /// </summary>
        public static IMelrotraFileSaver OpenPackage(IKernel kernel, string packagePath)
        {
            var file = kernel.Get<IMelrotraFileBase>();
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
