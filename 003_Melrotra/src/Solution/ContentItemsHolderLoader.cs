/*
 * Unpacks a smart content package into a fresh temporary working folder and fills a holder from
 * it. Load records the source and temporary paths on the holder and extracts the package into the
 * temporary folder. It then makes sure a Content subfolder exists and loads the configuration
 * file. The content items are loaded last, because ContentItemsLoader reads the holder's
 * configuration file and temporary folder.
 */
using Melrotra.Common.Compresssion;
using Melrotra.Common;
using Melrotra.Solution.ContentItems;

namespace Melrotra.Solution
{
    /// <summary>
    /// This class loads the presentation configuration from a presentation containing smart content.
    /// </summary>
    public class ContentItemsHolderLoader : IContentItemsHolderLoader
    {
        private readonly IContentItemsLoader contentItemsLoader;
        private readonly IConfigurationFileLoader configurationFileLoader;
        private readonly IZipFileExtractor zipFileExtractor;
        private readonly IFileSystemHandler fileSystemHandler;

        public ContentItemsHolderLoader(IContentItemsLoader contentItemsLoader, IConfigurationFileLoader configurationFileLoader, IZipFileExtractor zipFileExtractor, IFileSystemHandler fileSystemHandler)
        {
            this.contentItemsLoader = contentItemsLoader;
            this.configurationFileLoader = configurationFileLoader;
            this.zipFileExtractor = zipFileExtractor;
            this.fileSystemHandler = fileSystemHandler;
        }

        public void Load(IContentItemsHolder contentItemsHolder, string filePath)
        {
            string tempFolderPath = fileSystemHandler.GetTemporaryWorkingPath();
            
            contentItemsHolder.FilePath = filePath;
            contentItemsHolder.TempFolderPath = tempFolderPath;

            zipFileExtractor.ExtractFileToDestinationDirectory(contentItemsHolder.FilePath, tempFolderPath);
            // Created even when the package has no Content folder, so later file checks and
            // conversions under Content have a folder to work in.
            fileSystemHandler.DirectoryCreateIfNotExists(fileSystemHandler.PathCombine(contentItemsHolder.TempFolderPath, "Content"));

            configurationFileLoader.Load(contentItemsHolder, tempFolderPath);

            contentItemsLoader.Load(contentItemsHolder);
        }
    }
}
