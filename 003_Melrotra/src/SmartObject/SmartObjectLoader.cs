/*
 * Opens a smart-object package as a queued series of labelled steps: extract the archive into a
 * fresh temporary folder, read its configuration, load the content items, load the smart-object
 * settings, then initialize new content. The temporary path is chosen once and shared by the
 * extraction and configuration steps. Extraction also stores that path on the file, and the saver
 * later zips the same folder back up. Each step is only queued when it is built, and nothing runs
 * until the scheduler's Execute call.
 */
using Melrotra.Common;
using Melrotra.Common.Compresssion;
using Melrotra.Localization.Engine;
using Melrotra.Solution;
using Melrotra.Solution.ContentItems;
using Melrotra.SmartObject.SmartObjectSettings;

namespace Melrotra.SmartObject
{
    public class SmartObjectLoader : ISmartObjectLoader
    {
        private readonly IContentItemsLoader contentItemsLoader;

        private readonly ISmartObjectSettingsLoader smartObjectSettingsLoader;

        private readonly IConfigurationFileLoader configurationFileLoader;

        private readonly IFileSystemHandler fileSystemHandler;

        private readonly IZipFileExtractor zipFileExtractor;

        private readonly ITaskScheduler taskScheduler;

        private readonly ILocalizationDictionary localizationDictionary;

        public SmartObjectLoader(IContentItemsLoader contentItemsLoader, ISmartObjectSettingsLoader smartObjectSettingsLoader, IConfigurationFileLoader configurationFileLoader, IFileSystemHandler fileSystemHandler, IZipFileExtractor zipFileExtractor, ITaskScheduler taskScheduler, ILocalizationDictionary localizationDictionary)
        {
            this.contentItemsLoader = contentItemsLoader;
            this.smartObjectSettingsLoader = smartObjectSettingsLoader;
            this.configurationFileLoader = configurationFileLoader;
            this.fileSystemHandler = fileSystemHandler;
            this.zipFileExtractor = zipFileExtractor;
            this.taskScheduler = taskScheduler;
            this.localizationDictionary = localizationDictionary;
        }

        public void Load(ISmartObjectFile smartObjectFile)
        {
            // Taken once up front so that the extraction step and the configuration-loading step
            // work on the same folder.
            var tempPath = this.fileSystemHandler.GetTemporaryWorkingPath();

            // Each Task pairs deferred work with a localized caption, given as a lookup key plus
            // English text, and an image path that label the step; the work itself runs only when
            // the scheduler executes.
            var uncompressTask = new Task(
                delegate
                {
                    UncompressSmartContentFile(smartObjectFile, tempPath);
                },
                this.localizationDictionary.GetLocalizedObject<string>("SmartObjectLoader.OpeningSmartObjectFile", "OpeningSmartObjectFile", "Opening Smart-Object file"),
                "/melrotra.Solution;component/Components/Base/Images/placeholder_default_32.png");

            // Reads from tempPath, so it relies on the extraction step having already filled that
            // folder.
            var loadConfigTask = new Task(
                delegate
                {
                    this.configurationFileLoader.Load(smartObjectFile, tempPath);
                },
                this.localizationDictionary.GetLocalizedObject<string>("SmartObjectLoader.LoadingConfigurationFile", "LoadingConfigurationFile", "Loading configuration file"),
                "/melrotra.Solution;component/Components/ContentItems/Images/content_default_32.png");

            var loadContentItemsTask = new Task(
                delegate
                {
                    this.contentItemsLoader.Load(smartObjectFile);
                },
                this.localizationDictionary.GetLocalizedObject<string>("SmartObjectLoader.OpeningContent", "OpeningContent", "Opening content"),
                "/melrotra.Solution;component/Components/ContentItems/Images/content_default_32.png");

            // Takes no file argument: it reads the configuration document of the shared
            // IModifiableConfigFile, which the module binds to the same singleton file, so it
            // depends on the configuration step running first.
            var loadSmartObjectTask = new Task(
                delegate
                {
                    this.smartObjectSettingsLoader.Load();
                },
                this.localizationDictionary.GetLocalizedObject<string>("SmartObjectLoader.LoadingSmartObjectSettings", "LoadingSmartObjectSettings", "Loading Smart-Object settings"),
                "/melrotra.Solution;component/Components/SmartObjectSettings/Images/smartcontentsettings_default_32.png");

            var initializeNewSmartObjectTask = new Task(
                delegate
                {
                    this.contentItemsLoader.InitializeNewContent(smartObjectFile);
                },
                this.localizationDictionary.GetLocalizedObject<string>("SmartObjectLoader.InitializingNewSmartObject", "InitializingNewSmartContent", "Initializing new Smart-Object"),
                "/melrotra.Solution;component/Components/SmartObjectSettings/Images/content_default_32.png");

            // Added in dependency order: extraction, configuration, content, settings, then
            // new-content initialization. Reordering these calls could make a step read data that
            // has not yet been extracted or loaded.
            this.taskScheduler.AddTask(uncompressTask);
            this.taskScheduler.AddTask(loadConfigTask);
            this.taskScheduler.AddTask(loadContentItemsTask);
            this.taskScheduler.AddTask(loadSmartObjectTask);
            this.taskScheduler.AddTask(initializeNewSmartObjectTask);

            this.taskScheduler.Execute();
        }

        /// <summary>
        /// Records the temporary folder on the file before extracting into it, then makes sure a
        /// Content subfolder exists even when the archive holds none.
        /// </summary>
        private void UncompressSmartContentFile(ISmartObjectFile smartObjectFile, string tempPath)
        {
            smartObjectFile.TempFolderPath = tempPath;
            this.zipFileExtractor.ExtractFileToDestinationDirectory(smartObjectFile.FilePath, tempPath);
            this.fileSystemHandler.DirectoryCreateIfNotExists(this.fileSystemHandler.PathCombine(smartObjectFile.TempFolderPath, "Content"));
        }
    }
}
