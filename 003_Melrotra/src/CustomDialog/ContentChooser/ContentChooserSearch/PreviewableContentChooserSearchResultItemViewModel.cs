namespace Melrotra.CustomDialog.ContentChooser.ContentChooserSearch
{
    using System.Collections.Generic;
    using Common;
    using Common.Images;
    using Solution.ContentReader;

    /// <summary>
    /// A content chooser view model enhanched to be used with search results and previewing images.
    /// </summary>
    public class PreviewableContentChooserSearchResultItemViewModel : PreviewableContentChooserItemViewModel, IPreviewableContentChooserSearchResultItemViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PreviewableContentChooserSearchResultItemViewModel" /> class.
        /// </summary>
        /// <param name="fileSystemHandler">A file system handler instance.</param>
        /// <param name="fileIconHandler">A file icon handler instance.</param>
        /// <param name="contentFileReaderStrategies">The content file reader strategies.</param>
        /// <param name="asynchronousWorkerFactory">An asynchronous worker factory.</param>
        public PreviewableContentChooserSearchResultItemViewModel(IFileSystemHandler fileSystemHandler, IFileIconHandler fileIconHandler, IContentFileReaderStrategies contentFileReaderStrategies, IAsynchronousWorkerFactory asynchronousWorkerFactory)
            : base(fileSystemHandler, fileIconHandler, contentFileReaderStrategies, asynchronousWorkerFactory)
        {
            // The list starts empty and has a private setter, so it is never replaced. The
            // presenter adds matched properties into this same list.
            this.FoundInProperties = new List<KeyValuePair<string, string>>();
        }

        /// <summary>
        /// Gets the search criteria for which this model has been returned.
        /// </summary>
        /// <value>The search criteria.</value>
        public IList<KeyValuePair<string, string>> FoundInProperties { get; private set; }
    }
}
