/*
 * Saves the open smart-object as a queued series of labelled steps. First it writes the settings
 * into the in-memory configuration document, then saves the content items, then saves and fits
 * their thumbnails. Next it writes the configuration document to config.xml in the temporary
 * folder, and finally it zips that folder back into the file path. All steps work on the injected
 * file instance, which the module binds as a singleton, so this is the same file the loader
 * extracted. Nothing runs until the scheduler's Execute call.
 */
using Melrotra.Common;
using Melrotra.Common.Compresssion;
using Melrotra.Localization.Engine;
using Melrotra.Solution;
using Melrotra.Solution.ContentItems;
using Melrotra.SmartObject.SmartObjectSettings;

namespace Melrotra.SmartObject
{
    public class SmartObjectSaver : IMelrotraFileSaver
    {
        /// <summary>
        /// Supplies the temporary folder and the target path. TempFolderPath is set only by the
        /// loader's extraction, so a file must be opened before it can be saved.
        /// </summary>
        private readonly ISmartObjectFile smartObjectFile;
        private readonly IContentItemsSaver contentItemsSaver;
        private readonly IContentItemsThumbnailSaver contentItemsThumbnailSaver;
        private readonly ISmartObjectSettingsSaver smartObjectSettingsSaver;
        private readonly IZipFileCompressor zipFileCompressor;
        private readonly ILocalizationDictionary localizationDictionary;
        private readonly ITaskScheduler taskScheduler;
        private readonly IXmlDocumentFromFileSystemHandler xmlDocumentFromFileSystemHandler;
        private readonly IFileSystemHandler fileSystemHandler;

        public SmartObjectSaver(ISmartObjectFile smartObjectFile, IContentItemsSaver contentItemsSaver, IContentItemsThumbnailSaver contentItemsThumbnailSaver, ISmartObjectSettingsSaver smartObjectSettingsSaver, IZipFileCompressor zipFileCompressor, ILocalizationDictionary localizationDictionary, ITaskScheduler taskScheduler, IXmlDocumentFromFileSystemHandler xmlDocumentFromFileSystemHandler, IFileSystemHandler fileSystemHandler)
        {
            this.smartObjectFile = smartObjectFile;
            this.contentItemsSaver = contentItemsSaver;
            this.contentItemsThumbnailSaver = contentItemsThumbnailSaver;
            this.smartObjectSettingsSaver = smartObjectSettingsSaver;
            this.zipFileCompressor = zipFileCompressor;
            this.localizationDictionary = localizationDictionary;
            this.taskScheduler = taskScheduler;
            this.xmlDocumentFromFileSystemHandler = xmlDocumentFromFileSystemHandler;
            this.fileSystemHandler = fileSystemHandler;
        }

        public void Save()
        {
            // Comes first because it writes into the configuration document that the config-saving
            // step later writes to disk.
            var saveSmartObjectSettingsTask = new Task(
                delegate
                {
                    this.smartObjectSettingsSaver.Save();
                },
                this.localizationDictionary.GetLocalizedObject<string>("SmartObjectSaver.SavingSmartObjectSettings", "SavingSmartObjectSettings", "Saving Smart-Object settings"),
                "/melrotra.Solution;component/Components/SmartObjectSettings/Images/smartobjectsettings_default_32.png");

            var saveSmartContentItemsTask = new Task(
                delegate
                {
                    this.contentItemsSaver.Save();
                },
                this.localizationDictionary.GetLocalizedObject<string>("SmartObjectSaver.SavingContent", "SavingContent", "Saving content"),
                "/melrotra.Solution;component/Components/ContentItems/Images/content_default_32.png");

            var generateContentItemThumbnailsTask = new Task(
                delegate
                {
                    this.contentItemsThumbnailSaver.Save();
                    // Thumbnails are saved first and then fitted into frames of 300 by 225.
                    this.contentItemsThumbnailSaver.FitThumbnailsIntoFrames(300, 225);
                },
                this.localizationDictionary.GetLocalizedObject<string>("SmartObjectSaver.SavingContentItemsThumbnails", "SavingContentItemsThumbnails", "Saving content items thumbnails"),
                "/melrotra.Solution;component/Components/ContentItems/Images/content_default_32.png");

            // Uses a method group instead of an inline delegate; the work is still deferred until
            // the scheduler executes.
            var saveConfigTask = new Task(
                this.SaveConfigFile,
                this.localizationDictionary.GetLocalizedObject<string>("SmartObjectSaver.SavingConfigurationFile", "SavingConfigurationFile", "Saving configuration file"),
                "/melrotra.Solution;component/Components/ContentItems/Images/content_default_32.png");

            // Must stay last, because it packs whatever the earlier steps left in the temporary
            // folder into the smart-object file path.
            var compressSmartObjectTask = new Task(
                delegate
                {
                    this.zipFileCompressor.Compress(this.smartObjectFile.TempFolderPath, this.smartObjectFile.FilePath);
                },
                this.localizationDictionary.GetLocalizedObject<string>("SmartObjectSaver.SavingSmartObjectFile", "SavingSmartObjectFile", "Saving Smart-Object file"),
                "/melrotra.Solution;component/Components/Base/Images/placeholder_default_32.png");

            // Queue order mirrors the dependencies described above; moving the compress step
            // earlier would package files before the other steps have written them.
            this.taskScheduler.AddTask(saveSmartObjectSettingsTask);
            this.taskScheduler.AddTask(saveSmartContentItemsTask);
            this.taskScheduler.AddTask(generateContentItemThumbnailsTask);
            this.taskScheduler.AddTask(saveConfigTask);
            this.taskScheduler.AddTask(compressSmartObjectTask);

            this.taskScheduler.Execute();
        }

        /// <summary>
        /// Writes the file's configuration document as config.xml at the root of the temporary
        /// folder, where the compression step picks it up.
        /// </summary>
        private void SaveConfigFile()
        {
            var configfilePath = this.fileSystemHandler.PathCombine(this.smartObjectFile.TempFolderPath, "config.xml");
            this.xmlDocumentFromFileSystemHandler.Save(this.smartObjectFile.ConfigFile, configfilePath);
        }
    }
}
