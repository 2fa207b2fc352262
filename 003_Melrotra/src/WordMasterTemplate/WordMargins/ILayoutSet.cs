/*
 * Groups page setups under an id name and a label, with selection and expansion flags.
 */
using System.Collections.Generic;

namespace Melrotra.WordMasterTemplate.WordMargins
{
    public interface ILayoutSet
    {
        string IdName { get; set; }
        string Label { get; set; }
        ICollection<IPageSetup> PageSetups { get; }
        bool IsSelected { get; set; }
        bool IsExpanded { get; set; }
    }
}
