/*
 * Reads zip archives, loaded through IFileSystemHandler or passed in as bytes, and returns their
 * contents in three forms. It yields resized images for entries matching a mask, an XDocument for
 * one named entry, or files and folders written under a destination directory. Each entry is
 * extracted into a MemoryStream before it is converted or saved. Every extraction path is resolved
 * and checked against the destination before any write.
 */
using System.Linq;
using Ionic.Zip;
using Melrotra.Common.Images;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml.Linq;

namespace Melrotra.Common.Compresssion
{
    public class ZipFileExtractor : IZipFileExtractor
    {
        private readonly IFileSystemHandler fileSystemHandler;
        private readonly IImageLoader imageLoader;

        public ZipFileExtractor(IFileSystemHandler fileSystemHandler, IImageLoader imageLoader)
        {
            this.fileSystemHandler = fileSystemHandler;
            this.imageLoader = imageLoader;
        }

        /// <summary>
        /// The whole archive is read into memory, and the images are collected in a list before the
        /// archive is disposed. Entries whose name does not match itemMask are skipped, and an
        /// archive with no match returns an empty list.
        /// </summary>
        public IEnumerable<Image> GetImagesFromCompressedFile(string file, string itemMask, int imageLongSideLength)
        {
            var fileContent = this.fileSystemHandler.FileLoadToStream(file);

            List<Image> imageList = new List<Image>();

            using (var zipStream = ZipFile.Read(new MemoryStream(fileContent)))
            {
                foreach (var item in zipStream.Entries)
                {
                    if (item.FileName.IsLike(itemMask))
                    {
                        using (var mstream = new MemoryStream())
                        {
                            item.Extract(mstream);

                            imageList.Add(this.imageLoader.LoadResizedImageFromStream(mstream, imageLongSideLength));
                        }
                    }
                }
            }

            return imageList;
        }

        public XDocument GetXDocumentFromCompressedFile(string compressedFilePath, string relativePathInCompressedFile)
        {
            // A missing entry makes ExtractFileAsByteArray return null, which is passed on as a
            // null document instead of an exception.
            var fileContent = this.ExtractFileAsByteArray(compressedFilePath, relativePathInCompressedFile);

            if (fileContent == null)
            {
                return null;
            }

            return XDocument.Load(new MemoryStream(fileContent));
        }

        public void ExtractAllToDestinationDirectory(byte[] zippedFile, string destinationDirectory)
        {
            using (var zipFile = ZipFile.Read(new MemoryStream(zippedFile)))
            {
                // Entries are handled in archive order. If one entry fails the path check, the
                // entries already written stay on disk.
                foreach (var zipEntry in zipFile)
                {
                    using (var memoryStream = new MemoryStream())
                    {
                        zipEntry.Extract(memoryStream);

                        // The path check runs before the entry is saved, so an escaping entry
                        // throws and nothing is written for it.
                        var entryPath = this.GetEntryPathInDestination(destinationDirectory, zipEntry.FileName);

                        // Directory entries are only created if missing. File entries are saved
                        // with the current UTC time, not the time stored in the archive.
                        if (!zipEntry.IsDirectory)
                        {
                            this.fileSystemHandler.FileSaveFromStream(entryPath, memoryStream.ToArray(), System.DateTime.UtcNow);
                        }
                        else
                        {
                            this.fileSystemHandler.DirectoryCreateIfNotExists(entryPath);
                        }
                    }
                }
            }
        }

        public void ExtractFileToDestinationDirectory(string pathToCompressedFile, string destinationDirectorty)
        {
            var zippedFile = this.fileSystemHandler.FileLoadToStream(pathToCompressedFile);
            this.ExtractAllToDestinationDirectory(zippedFile, destinationDirectorty);
        }

        /// <summary>
        /// Combines the destination and the entry name, then accepts the result only if its full
        /// path equals the destination or lies below it.
        /// </summary>
        private string GetEntryPathInDestination(string destinationDirectory, string entryName)
        {
            var combinedPath = this.fileSystemHandler.PathCombine(destinationDirectory, entryName);
            // An empty destination is measured against the current directory. Trailing separators
            // are trimmed so both sides compare in the same form.
            var baseFullPath = Path.GetFullPath(string.IsNullOrEmpty(destinationDirectory) ? "." : destinationDirectory)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            var entryFullPath = Path.GetFullPath(combinedPath);

            // Appending the separator before StartsWith stops a sibling from passing. Example:
            // with destination C:\out, the entry path C:\out2\f.txt does not start with "C:\out\"
            // and is rejected. The entry "..\x.txt" resolves to C:\x.txt and is rejected the same
            // way.
            if (!entryFullPath.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar).Equals(baseFullPath, System.StringComparison.OrdinalIgnoreCase)
                && !entryFullPath.StartsWith(baseFullPath + Path.DirectorySeparatorChar, System.StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidDataException("The archive entry '" + entryName + "' lies outside the destination directory.");
            }

            return combinedPath;
        }

        private byte[] ExtractFileAsByteArray(string pathToCompressedFile, string relativePath)
        {
            var zipStream = this.fileSystemHandler.FileLoadToStream(pathToCompressedFile);

            using (var zipFile = ZipFile.Read(new MemoryStream(zipStream)))
            {
                // The indexer gives null when no entry has this name, and the null check turns
                // that into a null result.
                var neededFile = zipFile[relativePath];

                if (neededFile == null)
                {
                    return null;
                }

                using (var memoryStream = new MemoryStream())
                {
                    neededFile.Extract(memoryStream);

                    return memoryStream.ToArray();
                }
            }
        }
    }
}
