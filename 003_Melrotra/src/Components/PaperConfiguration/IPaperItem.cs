/*
 * Tree node of the paper configuration that carries an editable IdName.
 */
using Melrotra.Components.Tree;

namespace Melrotra.Components.PaperConfiguration
{
    public interface IPaperItem : ITreeNodeViewModel
    {
        string IdName { get; set; }
    }
}
