/*
 * Searches one configured directory for files and turns each match into a result with a label and
 * a small preview. Initialize must be called before PerformSearch, because the search reads the
 * stored configuration's Path and FilterPattern. PerformSearch formats the filter pattern with the
 * search string. For each matching file it asks the factory for a result and fills in the path,
 * the preview and the file name without extension. Failures while loading a preview of the two
 * caught kinds are logged as warnings and leave that preview null.
 */
using Melrotra.Common;
using Melrotra.Solution.ConnectorConfigurationContainer;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Melrotra.Connectors.FileSystem
{
    public class FileSystemConnector : IConnector
    {
        private readonly IFileSystemHandler fileSystemHandler;
        private readonly IPreviewImageProvider previewImageProvider;
        private readonly IConnectorFactory connectorFactory;
        private readonly ILegacyLogger logger;

        /// <summary>
        /// Reused across searches: GetResultsList hands out this same list, so anything holding it
        /// sees its contents replaced on the next PerformSearch.
        /// </summary>
        private readonly List<IConnectorResult> connectionResults;
        private readonly List<IConnectorResult> selectedItemList;
        private IConfigurationItem configuration;

        public FileSystemConnector(IFileSystemHandler fileSystemHandler, IPreviewImageProvider previewImageProvider, IConnectorFactory connectorFactory, ILegacyLogger logger)
        {
            this.fileSystemHandler = fileSystemHandler;
            this.previewImageProvider = previewImageProvider;
            this.connectorFactory = connectorFactory;
            this.logger = logger;

            connectionResults = new List<IConnectorResult>();
            selectedItemList = new List<IConnectorResult>();
        }

        public IList<IConnectorResult> SelectedItemList
        {
            get { return selectedItemList; }
        }

        public void PerformSearch(string searchString)
        {
            // Cleared before the directory check, so a missing directory leaves an empty list
            // rather than the previous results.
            connectionResults.Clear();
            if (fileSystemHandler.DirectoryExists(configuration.Path))
            {
                // FilterPattern is a composite format string. For example, the pattern "*{0}*.png"
                // with the search "logo" gives "*logo*.png". A pattern without {0} ignores the
                // search text.
                string searchPattern = string.Format(configuration.FilterPattern, searchString);
                foreach (string file in fileSystemHandler.GetFileList(configuration.Path, searchPattern))
                {
                    IConnectorResult connectorResult = connectorFactory.CreateConnectorResult();
                    connectorResult.ItemPath = file;
                    // ItemPath must already be set here, because GetItemPreview reads it from the
                    // result.
                    connectorResult.ItemPreview = GetItemPreview(connectorResult);
                    connectorResult.Label = fileSystemHandler.GetFileNameWithoutExtension(file);
                    connectionResults.Add(connectorResult);
                }
            }
        }

        public IList<IConnectorResult> GetResultsList()
        {
            return connectionResults;
        }

        public void Initialize(IConfigurationItem configuration)
        {
            this.configuration = configuration;
        }

        private Bitmap GetItemPreview(IConnectorResult connectorResult)
        {
            Bitmap preview = null;
            try
            {
                preview = previewImageProvider.GetPreview(connectorResult.ItemPath);
            }
            catch (OutOfMemoryException exception)
            {
                logger.LogCouldNotLoadImage(exception, connectorResult.ItemPath);
            }
            catch (ExternalException exception)
            {
                logger.LogCouldNotLoadImage(exception, connectorResult.ItemPath);
            }
            return preview;
        }
    }

    public static class FileSystemConnectorLogExtensionMethods
    {
        /// <summary>
        /// Keeps the warning text in one place, with the file path formatted into the message.
        /// </summary>
        public static void LogCouldNotLoadImage(this ILegacyLogger logger, Exception exception, string path)
        {
            logger.Warn(exception, "Content of image file '{0}' could not be read.", path);
        }
    }
}
