/*
 * Creates the view model for one table-of-contents entry.
 */
namespace Melrotra.Components.TableOfContents
{
    public interface ITableOfContentsViewModelFactory
    {
        ITableOfContentsViewModel CreateTableOfContentsViewModel();
    }
}
