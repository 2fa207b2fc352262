/*
 * Paper-configuration tree node that also exposes a settable Selected paper item.
 */
using Melrotra.Components.Tree;

namespace Melrotra.Components.PaperConfiguration
{
    public interface IPaperConfigurationViewModel : IPaperItem, ITreeNodeViewModel
    {
        IPaperItem Selected { get; set; }
    }
}
