/*
 * Opens and saves a PowerPoint Smart-Content package, a zip archive unpacked into a temporary
 * working folder. The file class holds the package's element names and paths. The loader queues
 * tasks that unzip the archive, load the configuration and properties XML, load content items,
 * read settings and file properties, then initialise and update content. The saver queues the
 * reverse: write the settings into the in-memory configuration, save content and thumbnails, write
 * config.xml, then zip the working folder back over the package path. The Ninject module registers
 * one file object as a singleton under several interfaces, so the loader, saver and settings
 * classes all work on the same state.
 */
using System.Xml.Linq;
using Ninject;
using Ninject.Modules;
using Ninject.Planning.Bindings;
using Melrotra.Common;
using Melrotra.Localization.Engine;
using Melrotra.Solution;
using Melrotra.Solution.ContentItems;
using Melrotra.Solution.FileProperties;
using Melrotra.Common.Compresssion;
using Melrotra.PowerPointSmartContent.SmartContentSettings;

namespace Melrotra.PowerPointSmartContent
{
    /// <summary>
    /// Holds the names and paths that the loader, saver and settings classes share. The package
    /// itself uses the .opct extension, while its content items are .pptx files.
    /// </summary>
    public class PowerPointSmartContentFile : ContentItemsHolder, IPowerPointSmartContentFile
    {
        public const string PowerPointSmartContentFileExtension = ".opct";
        /// <summary>
        /// Used with InsertPositionElementName to build the
        /// ConfigFile/SmartContentSettings/InsertPosition path that the settings loader reads and
        /// the settings saver writes.
        /// </summary>
        public const string SmartContentSettingsElementName = "SmartContentSettings";
        public const string InsertPositionElementName = "InsertPosition";


        public PowerPointSmartContentFile(IFileSystemHandler fileSystemHandler)
            : base(fileSystemHandler)
        {
        }

        public override string ContentItemsFileExtension
        {
            get
            {
                return ".pptx";
            }
        }

        public override string ConfigurationFileRootElementName
        {
            get
            {
                return "PowerPointSmartContentConfiguration";
            }
        }

        public override string PropertiesFileRootElementName
        {
            get
            {
                return "ContentProps";
            }
        }

        /// <summary>
        /// Always true, so this file type never reports that it has nothing to save.
        /// </summary>
        public override bool HasChanges
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Returns a new array on each call, so a caller that changes the result does not affect
        /// later calls.
        /// </summary>
        public override string[] GetSlideThemeDefinition()
        {
            string[] styles = { "DefaultThemeDefinition", "PresentationThemeDefinition", "SlideThemeDefinition" };
            return styles;
        }
        public override string[] GetObjectThemeDefinition()
        {
            string[] styles = { "ObjectThemeDefinition" };
            return styles;
        }
        public override string GetDefaultThemeDefinition()
        {
            return "DefaultThemeDefinition";
        }
    }

    /// <summary>
    /// Each Task pairs an action with a localized caption and an image path. The tasks are queued
    /// in the order the later steps need, then run with a single Execute call.
    /// </summary>
    public class PowerPointSmartContentLoader : IPowerPointSmartContentLoader
    {
        private readonly IContentItemsLoader contentItemsLoader;
        private readonly ISmartContentSettingsLoader smartContentSettingsLoader;
        private readonly IFilePropertiesLoader filePropertiesLoader;
        private readonly IConfigurationFileLoader configurationFileLoader;
        private readonly IFileSystemHandler fileSystemHandler;
        private readonly IXmlDocumentFromFileSystemHandler xmlDocumentFromFileSystemHandler;
        private readonly IZipFileExtractor zipFileExtractor;
        private readonly ITaskScheduler taskScheduler;
        private readonly ILocalizationDictionary localizationDictionary;

        public PowerPointSmartContentLoader(IContentItemsLoader contentItemsLoader, ISmartContentSettingsLoader smartContentSettingsLoader, IFilePropertiesLoader filePropertiesLoader, IConfigurationFileLoader configurationFileLoader, IFileSystemHandler fileSystemHandler, IXmlDocumentFromFileSystemHandler xmlDocumentFromFileSystemHandler, IZipFileExtractor zipFileExtractor, ITaskScheduler taskScheduler, ILocalizationDictionary localizationDictionary)
        {
            this.contentItemsLoader = contentItemsLoader;
            this.smartContentSettingsLoader = smartContentSettingsLoader;
            this.filePropertiesLoader = filePropertiesLoader;
            this.configurationFileLoader = configurationFileLoader;
            this.fileSystemHandler = fileSystemHandler;
            this.xmlDocumentFromFileSystemHandler = xmlDocumentFromFileSystemHandler;
            this.zipFileExtractor = zipFileExtractor;
            this.taskScheduler = taskScheduler;
            this.localizationDictionary = localizationDictionary;
        }

        public void Load(IPowerPointSmartContentFile powerPointSmartContentFile)
        {
            // Every task shares this path. The first task stores it on the file object, and later
            // tasks read it from there.
            var tempPath = fileSystemHandler.GetTemporaryWorkingPath();

            var uncompressSmartContentTask = new Task(() =>
                {
                    UncompressSmartContentFile(powerPointSmartContentFile, tempPath);
                }, localizationDictionary.GetLocalizedObject<string>("PowerPointSmartContentLoader.OpeningPowerPointSmartContentFile", "OpeningPowerPointSmartContentFile", "Opening PowerPoint Smart-Content file"), "/melrotra.Solution;component/Components/Base/Images/placeholder_default_32.png");

            var loadConfigurationFileTask = new Task(() =>
                {
                    configurationFileLoader.Load(powerPointSmartContentFile, tempPath);
                }, localizationDictionary.GetLocalizedObject<string>("PowerPointSmartContentLoader.LoadingConfigurationFile", "LoadingConfigurationFile", "Loading configuration file"),
                                                                               "/melrotra.Solution;component/Components/ContentItems/Images/content_default_32.png");

            // Queued after the unzip task because the properties file path is built from
            // TempFolderPath, which that task sets.
            var loadPropertiesFileTask = new Task(() =>
                {
                    LoadPropertiesFile(powerPointSmartContentFile);
                }, localizationDictionary.GetLocalizedObject<string>("PowerPointSmartContentLoader.LoadingPropertiesFile", "LoadingPropertiesFile", "Loading properties file"),
                                                    "/melrotra.Solution;component/Components/ContentItems/Images/content_default_32.png");

            var loadContentItemsTask = new Task(() =>
                {
                    contentItemsLoader.Load(powerPointSmartContentFile);
                }, localizationDictionary.GetLocalizedObject<string>("PowerPointSmartContentLoader.OpeningContent", "OpeningContent", "Opening content"),
                                                     "/melrotra.Solution;component/Components/ContentItems/Images/content_default_32.png");

            // Queued after the configuration and properties tasks because the settings loader
            // reads InsertPosition from ConfigFile and falls back to PropertiesFile.
            var loadSmartContentSettingsTask = new Task(() =>
                {
                    smartContentSettingsLoader.Load();
                }, localizationDictionary.GetLocalizedObject<string>("PowerPointSmartContentLoader.LoadingSmartContentSettings", "LoadingSmartContentSettings", "Loading Smart-Content settings"),
                                                              "/melrotra.Solution;component/Components/SmartContentSettings/Images/smartcontentsettings_default_32.png");

            var loadFilePropertiesTask = new Task(() =>
                {
                    filePropertiesLoader.Load();
                }, localizationDictionary.GetLocalizedObject<string>("PowerPointSmartContentLoader.LoadingFileProperties", "LoadingFileProperties", "Loading file properties"),
                                                    "/melrotra.Solution;component/Components/FileProperties/Images/fileproperties_default_32.png");

            var initializeContentItemsTask = new Task(() =>
                {
                    contentItemsLoader.InitializeNewContent(powerPointSmartContentFile);
                }, localizationDictionary.GetLocalizedObject<string>("PowerPointSmartContentLoader.InitializingNewSmartContent", "InitializingNewSmartContent", "Initializing new Smart-Content"),
                                                        "/melrotra.Solution;component/Components/SmartContentSettings/Images/content_default_32.png");

            var updateContentItemsTask = new Task(() =>
                {
                    contentItemsLoader.UpdateContentItems(powerPointSmartContentFile);
                }, localizationDictionary.GetLocalizedObject<string>("PowerPointSmartContentLoader.UpdatingContentItems", "UpdatingContentItems", "Updating content items"), "/melrotra.Solution;component/Components/ContentItems/Images/content_default_32.png");

            // Registration order is the dependency order. Moving uncompressSmartContentTask later
            // would leave the other tasks working before TempFolderPath is set or the archive is
            // extracted.
            taskScheduler.AddTask(uncompressSmartContentTask);
            taskScheduler.AddTask(loadConfigurationFileTask);
            taskScheduler.AddTask(loadPropertiesFileTask);
            taskScheduler.AddTask(loadContentItemsTask);
            taskScheduler.AddTask(loadSmartContentSettingsTask);
            taskScheduler.AddTask(loadFilePropertiesTask);
            taskScheduler.AddTask(initializeContentItemsTask);
            taskScheduler.AddTask(updateContentItemsTask);

            taskScheduler.Execute();
        }

        /// <summary>
        /// Sets TempFolderPath before extracting so that this method and every later task use the
        /// same folder.
        /// </summary>
        private void UncompressSmartContentFile(IPowerPointSmartContentFile powerPointSmartContentFile, string tempPath)
        {
            powerPointSmartContentFile.TempFolderPath = tempPath;
            zipFileExtractor.ExtractFileToDestinationDirectory(powerPointSmartContentFile.FilePath, tempPath);
            // Makes sure a Content subfolder exists even when the archive did not contain one.
            fileSystemHandler.DirectoryCreateIfNotExists(fileSystemHandler.PathCombine(powerPointSmartContentFile.TempFolderPath, "Content"));
        }

        /// <summary>
        /// Builds the properties path from the extracted folder and the file's PropertiesFileName.
        /// </summary>
        private void LoadPropertiesFile(IPowerPointSmartContentFile powerPointSmartContentFile)
        {
            XNamespace xsi = "http://www.w3.org/2001/XMLSchema-instance";
            var propertiesFilePath = fileSystemHandler.PathCombine(powerPointSmartContentFile.TempFolderPath,
                                                                            powerPointSmartContentFile.PropertiesFileName);
            // When the archive has no properties file, a minimal one is written to disk first. Its
            // root declares the xsi namespace, points noNamespaceSchemaLocation at the schema name
            // and sets SchemaVersion to "1". The load below then follows the same path in both
            // cases.
            if (!fileSystemHandler.FileExists(propertiesFilePath))
            {
                var newPropertiesFileRootElement = new XElement(powerPointSmartContentFile.PropertiesFileRootElementName, new XAttribute(XNamespace.Xmlns + "xsi", xsi),
                                                     new XAttribute(xsi + "noNamespaceSchemaLocation", "OptpProps_1.xsd"),
                                                         new XAttribute("SchemaVersion", "1"));
                var newPropertiesFile = new XDocument(newPropertiesFileRootElement);
                xmlDocumentFromFileSystemHandler.Save(newPropertiesFile, propertiesFilePath);
            }
            powerPointSmartContentFile.PropertiesFile = xmlDocumentFromFileSystemHandler.Load(propertiesFilePath);
        }
    }

    /// <summary>
    /// Registers the Smart-Content file, its loader and saver, file properties and the settings
    /// bindings with the kernel.
    /// </summary>
    public class PowerPointSmartContentModule : NinjectModule
    {
        public override void Load()
        {
            // A single binding maps four service types to one singleton
            // PowerPointSmartContentFile. Its BindingConfiguration is kept so that more service
            // types can share it.
            var bindingConfiguration = Bind<IMelrotraFileBase, IPowerPointSmartContentFile, IContentItemsHolder, IModifiableConfigFile>().To<PowerPointSmartContentFile>().InSingletonScope().BindingConfiguration;

            // Reusing the same configuration lets these two extra service types resolve to that
            // same singleton instance. Six interfaces therefore reach one file object.
            AddBinding(new Binding(typeof(IConfigurationFileRootElementNameProvider), bindingConfiguration));
            AddBinding(new Binding(typeof(IPropertiesFile), bindingConfiguration));

            Kernel.Bind<IFileProperties>().To<FileProperties>().InSingletonScope();

            // Transient, so every resolution gets a new loader. They all share the singleton file
            // and file properties.
            Kernel.Bind<IPowerPointSmartContentLoader>().To<PowerPointSmartContentLoader>().InTransientScope();
            Kernel.Bind<IMelrotraFileSaver>().To<PowerPointSmartContentSaver>().InTransientScope();

            // The settings the loader and saver read and write.
            Kernel.Load(new SmartContentSettingsModule());
        }
    }

    /// <summary>
    /// Writes the current state back into the package. Every step works inside TempFolderPath,
    /// which the loader set, and the last step zips that folder over FilePath.
    /// </summary>
    public class PowerPointSmartContentSaver : IMelrotraFileSaver
    {
        private readonly IPowerPointSmartContentFile powerPointSmartContentFile;
        private readonly IContentItemsSaver contentItemsSaver;
        private readonly IContentItemsThumbnailSaver contentItemsThumbnailSaver;
        private readonly ISmartContentSettingsSaver smartContentSettingsSaver;
        private readonly IZipFileCompressor zipFileCompressor;
        private readonly ILocalizationDictionary localizationDictionary;
        private readonly ITaskScheduler taskScheduler;
        private readonly IXmlDocumentFromFileSystemHandler xmlDocumentFromFileSystemHandler;
        private readonly IFileSystemHandler fileSystemHandler;

        public PowerPointSmartContentSaver(IPowerPointSmartContentFile powerPointSmartContentFile, IContentItemsSaver contentItemsSaver, IContentItemsThumbnailSaver contentItemsThumbnailSaver, ISmartContentSettingsSaver smartContentSettingsSaver,
            IZipFileCompressor zipFileCompressor, ILocalizationDictionary localizationDictionary, ITaskScheduler taskScheduler, IXmlDocumentFromFileSystemHandler xmlDocumentFromFileSystemHandler,
            IFileSystemHandler fileSystemHandler)
        {
            this.powerPointSmartContentFile = powerPointSmartContentFile;
            this.contentItemsSaver = contentItemsSaver;
            this.contentItemsThumbnailSaver = contentItemsThumbnailSaver;
            this.smartContentSettingsSaver = smartContentSettingsSaver;
            this.zipFileCompressor = zipFileCompressor;
            this.localizationDictionary = localizationDictionary;
            this.taskScheduler = taskScheduler;
            this.xmlDocumentFromFileSystemHandler = xmlDocumentFromFileSystemHandler;
            this.fileSystemHandler = fileSystemHandler;
        }

        public void Save()
        {
            // Only updates ConfigFile in memory. It is queued before saveConfigFileTask so the new
            // InsertPosition reaches config.xml.
            var saveSmartContentSettingsTask = new Task(() =>
                {
                    smartContentSettingsSaver.Save();
                }, localizationDictionary.GetLocalizedObject<string>("PowerPointSmartContentSaver.SavingSmartContentSettings", "SavingSmartContentSettings", "Saving Smart-Content settings"),
                                                   "/melrotra.Solution;component/Components/ContentItems/Images/smartcontentsettings_default_32.png");

            var saveContentItemsTask = new Task(() =>
                {
                    contentItemsSaver.Save();
                }, localizationDictionary.GetLocalizedObject<string>("PowerPointSmartContentSaver.SavingContent", "SavingContent", "Saving content"),
                                              "/melrotra.Solution;component/Components/ContentItems/Images/content_default_32.png");

            var saveContentItemsThumbnailsTask = new Task(() =>
                {
                    contentItemsThumbnailSaver.Save();
                }, localizationDictionary.GetLocalizedObject<string>("PowerPointMasterTemplateSaver.SavingContentItemsThumbnails", "SavingContentItemsThumbnails", "Saving content items thumbnails"),
                                                        "/melrotra.Solution;component/Components/ContentItems/Images/content_default_32.png");

            // Writes the in-memory configuration document to config.xml inside the working folder.
            var saveConfigFileTask = new Task(SaveConfigFile, localizationDictionary.GetLocalizedObject<string>("PowerPointSmartContentSaver.SavingConfigurationFile", "SavingConfigurationFile", "Saving configuration file"),
                                              "/melrotra.Solution;component/Components/ContentItems/Images/content_default_32.png");

            // Queued last so the archive includes everything the earlier tasks wrote. Placing it
            // earlier would zip stale files.
            var compressSmartContentTask = new Task(() =>
                {
                    zipFileCompressor.Compress(powerPointSmartContentFile.TempFolderPath, powerPointSmartContentFile.FilePath);
               }, localizationDictionary.GetLocalizedObject<string>("PowerPointSmartContentSaver.SavingPowerPointSmartContentFile", "SavingPowerPointSmartContentFile", "Saving PowerPoint Smart-Content file"), "/melrotra.Solution;component/Components/Base/Images/placeholder_default_32.png");

            taskScheduler.AddTask(saveSmartContentSettingsTask);
            taskScheduler.AddTask(saveContentItemsTask);
            taskScheduler.AddTask(saveContentItemsThumbnailsTask);
            taskScheduler.AddTask(saveConfigFileTask);
            taskScheduler.AddTask(compressSmartContentTask);
            taskScheduler.Execute();

        }

        /// <summary>
        /// Uses the fixed name config.xml, joined to the working folder.
        /// </summary>
        private void SaveConfigFile()
        {
            var configFilePath = fileSystemHandler.PathCombine(powerPointSmartContentFile.TempFolderPath, "config.xml");
            xmlDocumentFromFileSystemHandler.Save(powerPointSmartContentFile.ConfigFile, configFilePath);
        }
    }
}
