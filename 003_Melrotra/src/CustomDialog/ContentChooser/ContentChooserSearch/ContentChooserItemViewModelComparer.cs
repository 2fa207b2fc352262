/*
 * Orders item view models by Path using case-sensitive, culture-sensitive string.Compare, where a
 * null path sorts first.
 */
namespace Melrotra.CustomDialog.ContentChooser.ContentChooserSearch
{
    public class ContentChooserItemViewModelComparer : IContentChooserItemViewModelComparer
    {
        public int Compare(IContentChooserItemViewModel x, IContentChooserItemViewModel y)
        {
            return string.Compare(x.Path, y.Path);
        }
    }
}
