/*
 * Declares the file system operations that other code goes through: listing and searching files
 * and directories, existence checks, several copy, move and delete variants, path splitting and
 * combining, UTC write-time stamps, temporary paths, and whole-file loads and saves as bytes,
 * strings or XDocuments.
 */
namespace Melrotra.Common
{
    public interface IFileSystemHandler
    {
        System.Collections.Generic.IList<string> GetFileList(string path);
        System.Collections.Generic.IList<string> GetFileList(string path, string searchPatterns);
        /// <summary>
        /// The searchPatterns parameter is a single string; FileIndexer passes "*" here to match
        /// every file below a folder, and it keeps the first path it gets for each file name.
        /// </summary>
        System.Collections.Generic.IList<string> FindFilesRecursively(string path, string searchPatterns);
        System.Collections.Generic.IList<string> GetDirectoryList(string path);
        System.Collections.Generic.IList<string> FindDirectories(string root, string pattern);
        bool FileExists(string filePath);
        void FileDelete(string filePath);
        /// <summary>
        /// Unlike FileMoveWithOverwriteAllowed below, this move reports its outcome as a bool, and
        /// the meaning of that bool is left to the implementation.
        /// </summary>
        bool FileMove(string sourcePath, string destinationPath);
        void FileMoveWithOverwriteAllowed(string sourcePath, string destinationPath);
        void FileDeleteIfExists(string filePath);
        bool DirectoryExists(string directoryPath);
        void DirectoryDelete(string directoryPath);
        void DirectoryDeleteIfEmpty(string directoryPath);
        void DirectoryCreateIfNotExists(string directoryPath);
        void DirectoryDeleteIfExists(string directoryPath);
        void DirectoryCopy(string sourceFolder, string destFolder);
        void FileCopy(string sourceFile, string destFile);
        string GetFileName(string path);
        string GetFolderNameFromFilePath(string filePath);
        string GetDirectoryPathFromPath(string path);
        string GetFileNameWithoutExtension(string fullFileName);
        string GetFileExtension(string fullFileName);
        /// <summary>
        /// Takes its parts as params, so callers pass the segments directly without building an
        /// array.
        /// </summary>
        string PathCombine(params string[] paths);
        string GetDirectoryName(string path);
        void FileSetLastWriteTimeUtc(string path, System.DateTime lastWriteTimeUtc);
        System.DateTime GetLastWriteTimeUtc(string path);
        void DirectorySetLastWriteTimeUtc(string path, System.DateTime lastWriteTimeUtc);
        /// <summary>
        /// Takes the content as a byte array together with the write time to stamp, given in UTC,
        /// and reports the outcome as a bool.
        /// </summary>
        bool FileSaveFromStream(string destinationPath, byte[] fileContents, System.DateTime lastWriteTimeUtc);
        string GetTemporaryWorkingPath();
        System.Xml.Linq.XDocument LoadXDocument(string path);
        void SaveXDocument(System.Xml.Linq.XDocument xmlDocument, string path);
        string GetTempPath();
        byte[] FileLoadToStream(string filePath);
        string FileLoadToString(string filePath, System.Text.Encoding encoding);
        string FileLoadToString(string filePath);
    }
}
