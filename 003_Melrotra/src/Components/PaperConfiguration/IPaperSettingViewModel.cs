/*
 * Paper-setting tree node with editable paper size and orientation. PaperSizes and Orientations
 * map each enum value to a display string, and OutputProfiles lists the profile view models.
 */
using System.Collections.Generic;
using Melrotra.Components.Tree;
using Melrotra.Solution.Word;

namespace Melrotra.Components.PaperConfiguration
{
    public interface IPaperSettingViewModel : IPaperItem, ITreeNodeViewModel
    {
        PaperSize PaperSize { get; set; }
        Orientation Orientation { get; set; }
        IEnumerable<IOutputProfileViewModel> OutputProfiles { get; }
        IDictionary<Orientation, string> Orientations { get; }
        IDictionary<PaperSize, string> PaperSizes { get; }
    }
}
