/*
 * Extends the base picture with its page setup specifics and with selection and expansion flags.
 */
using System.Collections.Generic;

namespace Melrotra.Solution.WordMasterTemplate.Pictures
{
    public interface IPicture : IPictureBase
    {
        ICollection<IPageSetupSpecific> PageSetupSpecifics { get; }
        bool IsSelected { get; set; }
        bool IsExpanded { get; set; }
    }
}
