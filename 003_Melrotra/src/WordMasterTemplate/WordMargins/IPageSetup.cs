/*
 * Describes one page setup by its id name, label, paper size and orientation. The top, left, right
 * and bottom margins, the gutter, and the header and footer distances are each held as a value
 * with unit, and a selection flag is included. PaperSize and Orientation are qualified through
 * Solution.Word because no using directive imports that namespace.
 */
using Melrotra.MasterTemplate;

namespace Melrotra.WordMasterTemplate.WordMargins
{
    public interface IPageSetup
    {
        string IdName { get; set; }
        string Label { get; set; }
        Solution.Word.PaperSize PaperSize { get; set; }
        Solution.Word.Orientation Orientation { get; set; }
        IValueWithUnit TopMargin { get; set; }
        IValueWithUnit LeftMargin { get; set; }
        IValueWithUnit RightMargin { get; set; }
        IValueWithUnit BottomMargin { get; set; }
        IValueWithUnit Gutter { get; set; }
        IValueWithUnit HeaderDistance { get; set; }
        IValueWithUnit FooterDistance { get; set; }
        bool IsSelected { get; set; }
    }
}
