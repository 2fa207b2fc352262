/*
 * Tree node of the margins configuration with an id name and a label.
 */
using Melrotra.Components.Tree;

namespace Melrotra.Components.WordMargins
{
    public interface IMarginItemViewModel : ITreeNodeViewModel
    {
        string IdName { get; set; }
        string Label { get; set; }
    }
}
