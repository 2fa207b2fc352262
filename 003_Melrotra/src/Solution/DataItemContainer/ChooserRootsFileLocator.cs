/*
 * Finds a file by name in the chooser root folders. Each root folder is indexed once with
 * FileIndexer, and the index is cached by folder path for the life of this instance.
 */
using System.Collections.Generic;
using Appccelerate.IO;
using Melrotra.IO;

namespace Melrotra.Solution.DataItemContainer
{
    public class ChooserRootsFileLocator : IChooserRootsFileLocator
    {
        private readonly FileIndexer fileIndexer;
        private readonly IChooserRootDataItemLocator chooserRootDataItemLocator;
        private readonly IDictionary<string, IDictionary<string, AbsoluteFilePath>> knownChooserRootDataItems;

        public ChooserRootsFileLocator(FileIndexer fileIndexer, IChooserRootDataItemLocator chooserRootDataItemLocator)
        {
            this.fileIndexer = fileIndexer;
            this.chooserRootDataItemLocator = chooserRootDataItemLocator;
            this.knownChooserRootDataItems = new Dictionary<string, IDictionary<string, AbsoluteFilePath>>();
        }

        public FindFileResult Locate(string filename)
        {
            // Roots are fetched again on each call, so a root added later is indexed when it is
            // first met. Roots are searched in the returned order; the first index holding the
            // name wins, and later roots stay unindexed.
            IEnumerable<string> chooserRootPaths = this.chooserRootDataItemLocator.GetDataItemsWithAbsolutePath();

            foreach (string path in chooserRootPaths)
            {
                IDictionary<string, AbsoluteFilePath> files;
                // A path seen before reuses its cached index, so files added to that folder
                // afterwards are not found through this instance.
                if (!this.knownChooserRootDataItems.ContainsKey(path))
                {
                    files = this.fileIndexer.Index(new AbsoluteFolderPath(path));
                    this.knownChooserRootDataItems.Add(path, files);
                }

                if (this.knownChooserRootDataItems[path].ContainsKey(filename))
                {
                    return FindFileResult.CreateFound(this.knownChooserRootDataItems[path][filename]);
                }
            }

            return FindFileResult.CreateNotFound();
        }
    }
}
