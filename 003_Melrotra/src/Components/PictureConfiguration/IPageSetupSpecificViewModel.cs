/*
 * Page-setup picture node: paper size and orientation with their display-string dictionaries, a
 * source, and horizontal and vertical placement, each given by what it is relative to, an
 * alignment and a value.
 */
using System.Collections.Generic;
using Melrotra.Components.Tree;
using Melrotra.Solution.Word;

namespace Melrotra.Components.PictureConfiguration
{
    public interface IPageSetupSpecificViewModel : IPictureItemViewModel, ITreeNodeViewModel
    {
        IDictionary<PaperSize, string> PaperSizes { get; }

        PaperSize PaperSize { get; set; }

        IDictionary<Orientation, string> Orientations { get; }

        Orientation Orientation { get; set; }

        string Source { get; set; }

        HorizontalRelativeTo HorizontalRelativeTo { get; set; }

        HorizontalAlignment HorizontalPositionAlignmnent { get; set; }

        /// <summary>
        /// Value and unit are held together in one string, not as a number.
        /// </summary>
        string HorizontalPositionValueAndUnit { get; set; }

        VerticalRelativeTo VerticalRelativeTo { get; set; }

        VerticalAlignment VerticalPositionAlignmnent { get; set; }

        string VerticalPositionValueAndUnit { get; set; }

        /// <summary>
        /// The collection is get-only but still an ICollection, so callers add and remove
        /// output-profile specific view models on it in place.
        /// </summary>
        ICollection<IOutputProfileSpecificViewModel> OutputProfileSpecificViewModels { get; }
    }
}
