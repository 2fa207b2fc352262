namespace Melrotra.CustomDialog.ContentChooser.ContentChooserSearch
{
    using System.Collections.Generic;
    using Common;
    using Solution.ContentReader;

    /// <summary>
    /// A content item filter that filters content based on the name of the file.
    /// </summary>
    public class ContentItemFilter : IContentItemFilter
    {
        private readonly IFileSystemHandler fileSystemHandler;

        private readonly IPropertiesMatcher propertiesMatcher;

        /// <summary>
        /// Initializes a new instance of the <see cref="ContentItemFilter" /> class.
        /// </summary>
        /// <param name="fileSystemHandler">A file system handler instance.</param>
        /// <param name="propertiesMatcher">A properties matcher instance.</param>
        public ContentItemFilter(IFileSystemHandler fileSystemHandler, IPropertiesMatcher propertiesMatcher)
        {
            this.fileSystemHandler = fileSystemHandler;
            this.propertiesMatcher = propertiesMatcher;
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
        /// <param name="filePropertiesReader">The content file reader.</param>
        /// <param name="matchedProperties">The matched properties.</param>
        /// <returns><c>true</c> when criteria are met, otherwise <c>false</c>.</returns>
        public virtual bool FileMeetsCriteria(string file, IFilePropertiesReader filePropertiesReader, IList<KeyValuePair<string, string>> matchedProperties)
        {
            // A null field name makes the matcher search all properties. Properties are checked
            // first so that property hits are collected into matchedProperties.
            bool criteriaMet = this.propertiesMatcher.GetMatchingProperties(file, this.Criteria, filePropertiesReader, matchedProperties, null);

            // The file name is checked only when no property matched. A name-only match adds
            // nothing to matchedProperties.
            if (!criteriaMet)
            {
                // Start looking for a match within the filename.
                criteriaMet = this.fileSystemHandler.GetFileName(file).IsLike(string.Format("*{0}*", this.Criteria));
            }

            return criteriaMet;
        }

        /// <summary>
        /// Filters the specified directory path.
        /// </summary>
        /// <param name="directoryPath">The directory path.</param>
        /// <returns><c>true</c> when criteria are met, otherwise <c>false</c>.</returns>
        public virtual bool DirectoryMeetsCriteria(string directoryPath)
        {
            // The whole path is matched, not just the folder name. With criteria "abc", "C:\abc\x"
            // matches, so every folder below a matching one matches too.
            return directoryPath.IsLike(string.Format("*{0}*", this.Criteria));
        }
    }
}
