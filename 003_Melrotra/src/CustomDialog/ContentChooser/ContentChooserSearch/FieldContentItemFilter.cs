namespace Melrotra.CustomDialog.ContentChooser.ContentChooserSearch
{
    using System.Collections.Generic;
    using Solution.ContentReader;

    /// <summary>
    /// A content item filter that filters on a property of a file.
    /// </summary>
    public class FieldContentItemFilter : IFieldContentItemFilter
    {
        private readonly IPropertiesMatcher propertiesMatcher;

        /// <summary>
        /// Initializes a new instance of the <see cref="FieldContentItemFilter" /> class.
        /// </summary>
        /// <param name="propertiesMatcher">A properties matcher instance</param>
        public FieldContentItemFilter(IPropertiesMatcher propertiesMatcher)
        {
            this.propertiesMatcher = propertiesMatcher;
        }

        /// <summary>
        /// Gets or sets the name of the field.
        /// </summary>
        /// <value>The name of the field.</value>
        public string FieldName { get; set; }

        /// <summary>
        /// Gets or sets the criteria.
        /// </summary>
        /// <value>The criteria.</value>
        public string Criteria { get; set; }

        /// <summary>
        /// Determines whether file meets criteria.
        /// </summary>
        /// <param name="file">The file.</param>
        /// <param name="filePropertiesReader">The content file reader.</param>
        /// <param name="matchedProperties">The matched properties.</param>
        /// <returns><c>true</c> when criteria are met, otherwise <c>false</c>.</returns>
        public bool FileMeetsCriteria(string file, IFilePropertiesReader filePropertiesReader, IList<KeyValuePair<string, string>> matchedProperties)
        {
            // FieldName is passed through unchanged. If it is null, PropertiesMatcher searches all
            // properties instead of one field.
            return this.propertiesMatcher.GetMatchingProperties(file, this.Criteria, filePropertiesReader, matchedProperties, this.FieldName);
        }

        /// <summary>
        /// Filters the specified directory path.
        /// </summary>
        /// <param name="directoryPath">The directory path.</param>
        /// <returns>Always returns <c>false</c>.</returns>
        public bool DirectoryMeetsCriteria(string directoryPath)
        {
            // This filter never matches a directory. Since the presenter combines filters with
            // AND, its presence removes every directory from the results.
            return false;
        }
    }
}
