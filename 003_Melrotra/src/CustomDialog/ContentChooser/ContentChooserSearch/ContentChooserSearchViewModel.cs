namespace Melrotra.CustomDialog.ContentChooser.ContentChooserSearch
{
    using Common;

    /// <summary>
    ///  An view model for content chooser search.
    /// </summary>
    public class ContentChooserSearchViewModel : IContentChooserSearchViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ContentChooserSearchViewModel" /> class.
        /// </summary>
        public ContentChooserSearchViewModel()
        {
            // The collection is created once and has a private setter. The presenter's Clear, Add
            // and Sort all act on this same instance.
            this.SearchResults = new SortableObservableCollection<IContentChooserItemViewModel>();
        }

        /// <summary>
        /// Gets the contents found.
        /// </summary>
        /// <value>The contents found.</value>
        public ISortableObservableCollection<IContentChooserItemViewModel> SearchResults { get; private set; }
    }
}
