namespace Melrotra.Solution.ContentItems
{
    using System;
    using System.Globalization;

    using Melrotra.Common;
    using Melrotra.Office.Interface;

    /// <summary>
    /// The <see cref="ContentItem"/> class is an office file holder containing the file and its metadata.
    /// </summary>
    public class ContentItem : OfficeFileHolder<IOfficeFile>, IContentItem
    {
        #region Constants
        /// <summary>
        /// The content items element name.
        /// </summary>
        public const string ContentItemsElementName = "ContentItems";
        
        /// <summary>
        /// The content item element name.
        /// </summary>
        public const string ContentItemElementName = "ContentItem";

        /// <summary>
        /// The file element name.
        /// </summary>
        public const string FileElementName = "File";

        /// <summary>
        /// The language's attribute name.
        /// </summary>
        public const string LanguageAttributeName = "Language";

        /// <summary>
        /// The is default's attribute name.
        /// </summary>
        public const string IsDefaultAttributeName = "IsDefault";

        /// <summary>
        /// The linked to language attribute name.
        /// </summary>
        public const string LinkToLanguageAttributeName = "LinkToLanguage";

        /// <summary>
        /// The has content attribute name
        /// </summary>
        public const string HasContentAttributeName = "HasContent";
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ContentItem"/> class.
        /// </summary>
        /// <param name="fileSystemHandler">The <see cref="IFileSystemHandler"/>.</param>
        public ContentItem(IFileSystemHandler fileSystemHandler) : base(fileSystemHandler)
        {
            // LinkToLanguage starts as an empty string rather than null. Language stays null, and
            // HasContent and IsDefault stay false, until a caller sets them.
            this.LinkToLanguage = string.Empty;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the content's language.
        /// </summary>
        public CultureInfo Language { get; set; }

        /// <summary>
        /// Gets or sets the culture info to link to.
        /// </summary>
        public string LinkToLanguage { get; set; }

        /// <summary>
        /// Gets or sets whether the content item has content.
        /// </summary>
        public bool HasContent { get; set; }

        /// <summary>
        /// Gets or sets whether the object is the default.
        /// </summary>
        public bool IsDefault { get; set; }
        #endregion

        #region Methods

        /// <summary>
        /// The dispose.
        /// </summary>
        public override void Dispose()
        {
            // This repeats the inherited Dispose. Dispose(true) still runs the OfficeFileHolder
            // override, which hides, closes without saving and disposes any open document. The
            // MelrotraFileBase step then deletes the temporary folder.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
