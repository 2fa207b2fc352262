/*
 * Describes a picture's settings for one page setup. These are an id name, a paper size and
 * orientation, and a source. Horizontal and vertical placement are each given as a reference
 * point, an alignment and a value with unit. It also carries a selection flag and the output
 * profile specifics attached to this setup.
 */
using System.Collections.Generic;
using Melrotra.MasterTemplate;
using Melrotra.Solution.Word;

namespace Melrotra.Solution.WordMasterTemplate.Pictures
{
    public interface IPageSetupSpecific
    {
        string IdName { get; set; }
        PaperSize PaperSize { get; set; }
        Orientation Orientation { get; set; }
        string Source { get; set; }
        HorizontalRelativeTo HorizontalRelativeTo { get; set; }
        HorizontalAlignment HorizontalPositionAlignmnent { get; set; }
        IValueWithUnit HorizontalPosition { get; set; }
        VerticalRelativeTo VerticalRelativeTo { get; set; }
        VerticalAlignment VerticalPositionAlignmnent { get; set; }
        IValueWithUnit VerticalPosition { get; set; }
        bool IsSelected { get; set; }
        ICollection<IOutputProfileSpecific> OutputProfileSpecifics { get; }
    }
}
