/*
 * Turns a shortcut id or a folder name into a usable path. An existing path is returned unchanged;
 * otherwise each chooser root's folder is searched in list order and the first match wins, with
 * null when nothing is found.
 */
using Melrotra.Solution.DataItemContainer;

namespace Melrotra.Solution.Shortcut
{
    public class ShortcutResolver : IShortcutResolver
    {
        private readonly IDataItemHandler dataItemHandler;

        private readonly Melrotra.Common.IFileSystemHandler fileSystemHandler;

        private readonly IPathLocationProvider pathLocationProvider;

        public ShortcutResolver(IDataItemHandler dataItemHandler, Melrotra.Common.IFileSystemHandler fileSystemHandler, IPathLocationProvider pathLocationProvider)
        {
            this.dataItemHandler = dataItemHandler;
            this.fileSystemHandler = fileSystemHandler;
            this.pathLocationProvider = pathLocationProvider;
        }

        /// <summary>
        /// Example: for an id that is not an existing file, roots A and B are tried in turn. If A's
        /// folder is missing it is skipped, and the first file found under B is returned even when
        /// B holds several matches.
        /// </summary>
        public string ResolveShortcutId(string shortcutId)
        {
            if(fileSystemHandler.FileExists(shortcutId))
            {
                return shortcutId;
            }

            var chooserRootItems = this.dataItemHandler.GetChooserRootDataItemList();

            foreach(IChooserRootDataItem chooserRootItem in chooserRootItems)
            {
                var path = this.pathLocationProvider.GetPath(chooserRootItem);
                if(this.fileSystemHandler.DirectoryExists(path))
                {
                    var filesMatchingName = this.fileSystemHandler.FindFilesRecursively(path, shortcutId);

                    if(filesMatchingName.Count > 0)
                    {
                        return filesMatchingName[0];
                    }
                }
            }

            // Null signals that no root produced a match, so callers must handle it.
            return null;
        }

        /// <summary>
        /// Runs the same search as ResolveShortcutId, but it checks for an existing directory first
        /// and then looks for directories by name under each root.
        /// </summary>
        public string ResolveFolder(string targetFoldername)
        {
            if(this.fileSystemHandler.DirectoryExists(targetFoldername))
            {
                return targetFoldername;
            }

            var chooserRootItems = this.dataItemHandler.GetChooserRootDataItemList();

            foreach(IChooserRootDataItem chooserRootItem in chooserRootItems)
            {
                var path = this.pathLocationProvider.GetPath(chooserRootItem);
                if(this.fileSystemHandler.DirectoryExists(path))
                {
                    var filesMatchingName = this.fileSystemHandler.FindDirectories(path, targetFoldername);

                    if(filesMatchingName.Count > 0)
                    {
                        return filesMatchingName[0];
                    }
                }
            }

            return null;
        }
    }
}
