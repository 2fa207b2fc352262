namespace Melrotra.Common
{
    /// <summary>
    ///   Holds description for a file dialog.
    /// </summary>
    public class FileDialogDescriptor
    {
        /// <summary>
        ///   Gets or sets the file name.
        /// </summary>
        /// <value>The file name.</value>
        public string FileName { get; set; }

        /// <summary>
        ///   Gets or sets the default extension.
        /// </summary>
        /// <value>The default extension.</value>
        public string DefaultExtension { get; set; }

        /// <summary>
        ///   Gets or sets the title.
        /// </summary>
        /// <value>The title.</value>
        public string Title { get; set; }

        /// <summary>
        ///   Gets or sets the filter.
        /// </summary>
        /// <value>The filter.</value>
        public string Filter { get; set; }
    }
}
