/*
 * Holds the layout sets that make up the margins configuration.
 */
using System.Collections.Generic;

namespace Melrotra.WordMasterTemplate.WordMargins
{
    public interface IConfiguration
    {
        ICollection<ILayoutSet> LayoutSets { get; }
    }
}
