/*
 * Page-setup margin node: paper size and orientation with their display-string dictionaries, plus
 * the four margins, the gutter, and the header and footer distances.
 */
using System.Collections.Generic;
using Melrotra.Components.Tree;
using Melrotra.Solution.Word;

namespace Melrotra.Components.WordMargins
{
    public interface IPageSetupViewModel : IMarginItemViewModel, ITreeNodeViewModel
    {
        IDictionary<PaperSize, string> PaperSizes { get; }
        PaperSize PaperSize { get; set; }
        IDictionary<Orientation, string> Orientations { get; }
        Orientation Orientation { get; set; }
        /// <summary>
        /// Margins and distances are plain strings, so any unit handling or parsing happens outside
        /// this interface.
        /// </summary>
        string TopMargin { get; set; }
        string LeftMargin { get; set; }
        string RightMargin { get; set; }
        string BottomMargin { get; set; }
        string Gutter { get; set; }
        string HeaderDistance { get; set; }
        string FooterDistance { get; set; }
    }
}
