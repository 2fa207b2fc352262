using Melrotra.Common;
using Melrotra.Solution;

namespace Melrotra.CustomDialog.ContentChooser.ContentChooserSearch
{
    /// <summary>
    /// Search results in a sortable observable collection.
    /// </summary>
    public interface IContentChooserSearchViewModel
    {
        ISortableObservableCollection<IContentChooserItemViewModel> SearchResults { get; }
    }
}
