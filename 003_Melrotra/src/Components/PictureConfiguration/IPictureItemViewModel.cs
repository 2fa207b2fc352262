/*
 * Tree node of the picture configuration that carries an editable IdName.
 */
using Melrotra.Components.Tree;

namespace Melrotra.Components.PictureConfiguration
{
    public interface IPictureItemViewModel : ITreeNodeViewModel
    {
        string IdName { get; set; }
    }
}
