/*
 * Picture-configuration tree node that also exposes a settable SelectedItem among the picture
 * items.
 */
using Melrotra.Components.Tree;

namespace Melrotra.Components.PictureConfiguration
{
    public interface IPictureConfigurationViewModel : ITreeNodeViewModel, IPictureItemViewModel
    {
        IPictureItemViewModel SelectedItem { get; set; }
    }
}
