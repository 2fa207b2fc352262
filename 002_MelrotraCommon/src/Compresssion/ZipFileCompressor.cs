/*
 * Packs a directory tree into a zip archive that is built in memory and then written to a target
 * file. Compress starts the recursion with an empty relative path. Each level adds its own files
 * and then descends into its subdirectories, extending the in-archive path by the folder name.
 * Every file access goes through the injected IFileSystemHandler.
 */
using System;
using System.IO;
using System.Linq;
using Ionic.Zip;

namespace Melrotra.Common.Compresssion
{
    public class ZipFileCompressor : IZipFileCompressor
    {
        private readonly IFileSystemHandler fileSystemHandler;

        public ZipFileCompressor(IFileSystemHandler fileSystemHandler)
        {
            this.fileSystemHandler = fileSystemHandler;
        }

        public void Compress(string directory, string targetFile)
        {
            using (ZipFile zipFile = new ZipFile())
            {
                // The empty relative path places files of the top directory at the archive root.
                // Only files become entries, so empty directories are absent from the archive.
                this.AddFilesOfDirectoryRecursively(zipFile, directory, string.Empty);

                using (MemoryStream zipStream = new MemoryStream())
                {
                    // The archive is saved to memory first, so the target is written in a single
                    // handler call, stamped with the current UTC time.
                    zipFile.Save(zipStream);

                    this.fileSystemHandler.FileSaveFromStream(targetFile, zipStream.ToArray(), DateTime.UtcNow);
                }
            }
        }

        private void AddFilesOfDirectoryRecursively(ZipFile zipFile, string absoluteDirectoryPath, string relativePathInZipFile)
        {
            this.AddNonTemporaryFiles(zipFile, absoluteDirectoryPath, relativePathInZipFile);

            var subDirectories = this.fileSystemHandler.GetDirectoryList(absoluteDirectoryPath);

            // Example: the subfolder C:\d\sub under root C:\d yields the relative path built from
            // "" and "sub", and its file b.txt becomes the entry for sub and b.txt.
            foreach (var subDirectory in subDirectories)
            {
                var subDirectoryRelativePathInZipFile = this.fileSystemHandler.PathCombine(
                    relativePathInZipFile,
                    this.fileSystemHandler.GetFolderNameFromFilePath(subDirectory));

                this.AddFilesOfDirectoryRecursively(zipFile, subDirectory, subDirectoryRelativePathInZipFile);
            }
        }

        private void AddNonTemporaryFiles(ZipFile zipFile, string absoluteDirectoryPath, string relativePathInZipFile)
        {
            var filesInDirectory = this.fileSystemHandler.GetFileList(absoluteDirectoryPath);
            // Files whose name starts with "~" are skipped. Directories are not filtered, so a
            // folder named with "~" is still descended into.
            var filesWithoutTemporatyFiles = filesInDirectory.Where(file => !this.fileSystemHandler.GetFileName(file).StartsWith("~"));

            foreach (var file in filesWithoutTemporatyFiles)
            {
                var fileContent = this.fileSystemHandler.FileLoadToStream(file);
                var filename = this.fileSystemHandler.GetFileName(file);

                zipFile.AddEntry(this.fileSystemHandler.PathCombine(relativePathInZipFile, filename), fileContent);
            }
        }
    }
}
