namespace Melrotra.IO
{
    using System;
    using System.Collections.Generic;
    using Appccelerate.IO;
    using Melrotra.Common;

    /// <summary>
    ///   Indexes the files below a folder by their name.
    /// </summary>
    public class FileIndexer
    {
        private readonly IFileSystemHandler fileSystemHandler;

        public FileIndexer(IFileSystemHandler fileSystemHandler)
        {
            this.fileSystemHandler = fileSystemHandler;
        }

        /// <summary>
        /// Maps each file name, ignoring case, to its path; where a name occurs more than once, the
        /// first path in sorted order wins.
        /// </summary>
        public IDictionary<string, AbsoluteFilePath> Index(AbsoluteFolderPath folder)
        {
            var index = new Dictionary<string, AbsoluteFilePath>(StringComparer.OrdinalIgnoreCase);

            foreach (var file in this.fileSystemHandler.FindFilesRecursively((string)folder, "*"))
            {
                var fileName = this.fileSystemHandler.GetFileName(file);
                if (!index.ContainsKey(fileName))
                {
                    index.Add(fileName, new AbsoluteFilePath(file));
                }
            }

            return index;
        }
    }
}
