/*
 * Margins root node whose SelectedItem is one margin item.
 */
using Melrotra.Components.Tree;

namespace Melrotra.Components.WordMargins
{
    public interface IMarginsRootViewModel : IMarginItemViewModel, ITreeNodeViewModel
    {
        IMarginItemViewModel SelectedItem { get; set; }
    }
}
