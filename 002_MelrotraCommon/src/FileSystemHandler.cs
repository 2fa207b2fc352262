/*
 * Wraps System.IO file and folder calls behind IFileSystemHandler, so callers can list, copy,
 * move, delete, read and write files through one object. The pattern-based listings share
 * GetDirectoryContent. It splits a semicolon-separated pattern list, drops hidden files and
 * returns a sorted list, while the plain GetFileList overload and GetDirectoryList call Directory
 * directly. The IfExists, IfEmpty and IfNotExists helpers check existence through FileExists or
 * DirectoryExists before they call the plain operation. FileDelete and DirectoryDelete swallow
 * IOException, and FileMove and FileSaveFromStream turn any exception into false; the other
 * methods let exceptions reach the caller.
 */
using System.IO;
using System.Linq;

namespace Melrotra.Common
{
    public class FileSystemHandler : IFileSystemHandler
    {
        /// <summary>
        /// The temporary working paths are built as &lt;temp&gt;\melrotra\temp&lt;guid&gt;, so each
        /// call gives a distinct folder under one shared parent.
        /// </summary>
        private const string MelrotraTemporarySubfolderName = "melrotra";
        private const string TempFolderPrefix = "temp";

        /// <summary>
        /// Returns every top-level file in the order Directory gives, hidden ones included, with no
        /// sorting. The array it returns implements IList&lt;string&gt; but is fixed-size, so Add
        /// or Remove on it throws NotSupportedException.
        /// </summary>
        public System.Collections.Generic.IList<string> GetFileList(string path)
        {
            return System.IO.Directory.GetFiles(path);
        }

        /// <summary>
        /// searchPatterns may hold several patterns separated by semicolons, for example
        /// "*.xml;*.txt"; only the given folder is searched.
        /// </summary>
        public System.Collections.Generic.IList<string> GetFileList(string path, string searchPatterns)
        {
            return GetDirectoryContent(path, searchPatterns, System.IO.SearchOption.TopDirectoryOnly);
        }

        public System.Collections.Generic.IList<string> FindFilesRecursively(string path, string searchPatterns)
        {
            return GetDirectoryContent(path, searchPatterns, System.IO.SearchOption.AllDirectories);
        }

        public System.Collections.Generic.IList<string> GetDirectoryList(string path)
        {
            var directories = Directory.GetDirectories(path);
            var directoryList = new System.Collections.Generic.List<string>(directories);
            // List.Sort with no comparer uses the default, culture-sensitive string comparison;
            // the same ordering applies to the other sorted listings.
            directoryList.Sort();
            return directoryList;
        }

        /// <summary>
        /// All folders below root, at any depth, whose name matches the pattern, sorted.
        /// </summary>
        public System.Collections.Generic.IList<string> FindDirectories(string root, string pattern)
        {
            // Every subfolder at every depth is enumerated with "*", and the pattern is then
            // tested against the folder's own last name segment, not against its full path.
            var directoryList = Directory.GetDirectories(root, "*", SearchOption.AllDirectories)
                .Where(directory => GetFileName(directory).IsLike(pattern))
                .ToList();
            directoryList.Sort();
            return directoryList;
        }

        public bool FileExists(string filePath)
        {
            return File.Exists(filePath);
        }

        public void FileDelete(string filePath)
        {
            // Only IOException, such as a file held open by another process, is swallowed. Other
            // exceptions, such as UnauthorizedAccessException, still propagate.
            try
            {
                File.Delete(filePath);
            }
            catch (IOException)
            {
            }
        }

        public bool FileMove(string sourcePath, string destinationPath)
        {
            try
            {
                // An existing destination is removed first, because File.Move does not replace an
                // existing file. If that delete is swallowed and the move then fails, the method
                // returns false. If the move fails after the delete succeeded, the old destination
                // is already gone.
                FileDeleteIfExists(destinationPath);
                File.Move(sourcePath, destinationPath);
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        public void FileMoveWithOverwriteAllowed(string sourcePath, string destinationPath)
        {
            // Copying with overwrite and then deleting lets an existing destination be replaced;
            // exceptions propagate. If the delete fails, both copies remain.
            File.Copy(sourcePath, destinationPath, true);
            File.Delete(sourcePath);
        }

        public void FileDeleteIfExists(string filePath)
        {
            if (FileExists(filePath))
            {
                FileDelete(filePath);
            }
        }

        public bool DirectoryExists(string directoryPath)
        {
            return Directory.Exists(directoryPath);
        }

        public void DirectoryDelete(string directoryPath)
        {
            try
            {
                Directory.Delete(directoryPath, true);
            }
            catch (IOException)
            {
            }
        }

        public void DirectoryDeleteIfEmpty(string directoryPath)
        {
            if (!DirectoryExists(directoryPath))
            {
                return;
            }

            // EnumerateFileSystemEntries is lazy, so Any stops at the first file or subfolder
            // found; a folder holding only subfolders is kept.
            if (!Directory.EnumerateFileSystemEntries(directoryPath).Any())
            {
                DirectoryDelete(directoryPath);
            }
        }

        public void DirectoryCreateIfNotExists(string directoryPath)
        {
            if (!DirectoryExists(directoryPath))
            {
                DirectoryCreate(directoryPath);
            }
        }

        public void DirectoryDeleteIfExists(string directoryPath)
        {
            if (DirectoryExists(directoryPath))
            {
                DirectoryDelete(directoryPath);
            }
        }

        /// <summary>
        /// Recursive copy of all files, hidden ones included, and all subfolders. FileCopy does not
        /// overwrite, so a file already present at the destination raises IOException and stops the
        /// copy part-way.
        /// </summary>
        public void DirectoryCopy(string sourceFolder, string destFolder)
        {
            if (!DirectoryExists(destFolder))
            {
                DirectoryCreate(destFolder);
            }

            var files = GetFileList(sourceFolder);
            foreach (var file in files)
            {
                FileCopy(file, Path.Combine(destFolder, GetFileName(file)));
            }

            var folders = Directory.GetDirectories(sourceFolder);
            foreach (var folder in folders)
            {
                DirectoryCopy(Path.Combine(sourceFolder, GetFileName(folder)), Path.Combine(destFolder, GetFileName(folder)));
            }
        }

        public void FileCopy(string sourceFile, string destFile)
        {
            File.Copy(sourceFile, destFile);
        }

        public string GetFileName(string path)
        {
            return Path.GetFileName(path);
        }

        public string GetFolderNameFromFilePath(string filePath)
        {
            // Returns the text after the last backslash. For "C:\data\report.txt" that is
            // "report.txt"; forward slashes are not split, and a path with no backslash comes back
            // whole.
            return filePath.Split('\\').LastOrDefault();
        }

        public string GetDirectoryPathFromPath(string path)
        {
            return Path.GetDirectoryName(path);
        }

        public string GetFileNameWithoutExtension(string fullFileName)
        {
            return Path.GetFileNameWithoutExtension(fullFileName);
        }

        public string GetFileExtension(string fullFileName)
        {
            return Path.GetExtension(fullFileName);
        }

        public string PathCombine(params string[] paths)
        {
            return Path.Combine(paths);
        }

        public string GetDirectoryName(string path)
        {
            return Path.GetDirectoryName(path);
        }

        public void FileSetLastWriteTimeUtc(string path, System.DateTime lastWriteTimeUtc)
        {
            File.SetLastWriteTimeUtc(path, lastWriteTimeUtc);
        }

        public System.DateTime GetLastWriteTimeUtc(string path)
        {
            return File.GetLastWriteTimeUtc(path);
        }

        public void DirectorySetLastWriteTimeUtc(string path, System.DateTime lastWriteTimeUtc)
        {
            Directory.SetLastWriteTimeUtc(path, lastWriteTimeUtc);
        }

        public bool FileSaveFromStream(string destinationPath, byte[] fileContents, System.DateTime lastWriteTimeUtc)
        {
            try
            {
                // The parent folder is created first, because FileStream cannot create missing
                // folders.
                DirectoryCreateIfNotExists(GetDirectoryPathFromPath(destinationPath));

                // FileMode.Create truncates an existing file, so the old contents are replaced and
                // not appended to.
                using (var fs = new System.IO.FileStream(destinationPath, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite))
                {
                    fs.Write(fileContents, 0, fileContents.Length);
                }

                // The timestamp is set only after the using block has closed the stream, because
                // the write itself updates the last write time. Any failure in these steps returns
                // false, and a partly written file may remain.
                FileSetLastWriteTimeUtc(destinationPath, lastWriteTimeUtc);
            }
            catch (System.Exception)
            {
                return false;
            }

            return true;
        }

        public string GetTemporaryWorkingPath()
        {
            // Only the path is built; the folder is not created here.
            return PathCombine(Path.GetTempPath(), MelrotraTemporarySubfolderName, TempFolderPrefix + System.Guid.NewGuid());
        }

        public System.Xml.Linq.XDocument LoadXDocument(string path)
        {
            return System.Xml.Linq.XDocument.Load(path);
        }

        public void SaveXDocument(System.Xml.Linq.XDocument xmlDocument, string path)
        {
            xmlDocument.Save(path);
        }

        public string GetTempPath()
        {
            return Path.GetTempPath();
        }

        public byte[] FileLoadToStream(string filePath)
        {
            // FileShare.ReadWrite lets the read succeed while another process has the file open
            // for writing.
            using (var stream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                using (var memoryStream = new MemoryStream())
                {
                    stream.CopyTo(memoryStream);
                    return memoryStream.ToArray();
                }
            }

        }

        public string FileLoadToString(string filePath, System.Text.Encoding encoding)
        {
            return File.ReadAllText(filePath, encoding);
        }

        public string FileLoadToString(string filePath)
        {
            return File.ReadAllText(filePath);
        }

        private void DirectoryCreate(string directoryPath)
        {
            Directory.CreateDirectory(directoryPath);
        }

        private System.Collections.Generic.IList<string> GetDirectoryContent(string folder, string searchPattern, SearchOption searchOption)
        {
            var fileList = new System.Collections.Generic.List<string>();
            var illegalSearchStringCharacters = GetIllegalSearchStringCharacters();
            foreach (var pattern in searchPattern.Split(';'))
            {
                // try to get the files based on the search pattern.
                if (!illegalSearchStringCharacters.Any(illegalCharacter => pattern.Contains(illegalCharacter)))
                {
                    var files = Directory.GetFiles(folder, pattern, searchOption);
                    // The names Directory.GetFiles returns are checked again against the pattern
                    // with IsLike, and hidden files are dropped. A file that matches two patterns
                    // is added twice.
                    fileList.AddRange(files.Where(@file => GetFileName(@file).IsLike(pattern) && !FileIsHidden(@file)));
                }
            }

            fileList.Sort();

            return fileList;
        }

        private System.Collections.Generic.List<char> GetIllegalSearchStringCharacters()
        {
            var illegalSearchStringCharacters = Path.GetInvalidFileNameChars().ToList();

            // search patterns are allowed to contain * and ? even though they are not actually valid "file name chars"
            illegalSearchStringCharacters.Remove('*');
            illegalSearchStringCharacters.Remove('?');
            return illegalSearchStringCharacters;
        }

        private bool FileIsHidden(string @file)
        {
            var attributes = File.GetAttributes(@file);
            // Tests only the Hidden bit; a file that is hidden and also read-only or system still
            // counts as hidden.
            return (attributes & FileAttributes.Hidden) == FileAttributes.Hidden;
        }
    }
}
