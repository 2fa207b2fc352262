namespace Melrotra.CustomDialog.ContentChooser.ContentChooserSearch
{
    using System.Collections.Generic;
    using Common;
    using Solution.ContentReader;

    /// <summary>
    /// A content item filter that filters on the filename.
    /// </summary>
    public class FileContentItemFilter : IFileContentItemFilter
    {
        private readonly IFileSystemHandler fileSystemHandler;

        /// <summary>
        /// Initializes a new instance of the <see cref="FileContentItemFilter" /> class.
        /// </summary>
        /// <param name="fileSystemHandler">A file system handler instance.</param>
        public FileContentItemFilter(IFileSystemHandler fileSystemHandler)
        {
            this.fileSystemHandler = fileSystemHandler;
        }

        /// <summary>
        /// Gets or sets the criteria.
        /// </summary>
        /// <value>The criteria.</value>
        public string Criteria { get; set; }

        /// <summary>
        /// Filters the specified file.
        /// </summary>
        /// <param name="file">The file.</param>
        /// <param name="contentFileReader">The content file reader.</param>
        /// <param name="matchedProperties">The matched properties.</param>
        /// <returns><c>true</c> when criteria are met, otherwise <c>false</c>.</returns>
        public bool FileMeetsCriteria(string file, IFilePropertiesReader contentFileReader, IList<KeyValuePair<string, string>> matchedProperties)
        {
            // Only the file name is matched, unlike directories, which match on the full path. For
            // example, criteria "plan" gives the pattern "*plan*". Properties are not read and
            // matchedProperties is left untouched.
            return this.fileSystemHandler.GetFileName(file).IsLike(string.Format("*{0}*", this.Criteria));
        }

        /// <summary>
        /// Filters the specified directory path.
        /// </summary>
        /// <param name="directoryPath">The directory path.</param>
        /// <returns>Always returns <c>false</c>.</returns>
        public bool DirectoryMeetsCriteria(string directoryPath)
        {
            // This filter never matches a directory, so combined with others it removes every
            // directory from the results.
            return false;
        }
    }
}
