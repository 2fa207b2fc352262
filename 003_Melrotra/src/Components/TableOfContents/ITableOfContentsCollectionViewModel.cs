/*
 * Table-of-contents collection node whose SelectedItem is one table-of-contents view model.
 */
using Melrotra.Components.Tree;

namespace Melrotra.Components.TableOfContents
{
    public interface ITableOfContentsCollectionViewModel : ITableOfContentsBaseViewModel, ITreeNodeViewModel
    {
        ITableOfContentsViewModel SelectedItem { get; set; }
    }
}
