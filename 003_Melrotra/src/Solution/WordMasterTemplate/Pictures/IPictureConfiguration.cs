/*
 * Holds the configured pictures and returns a collection of picture ids.
 */
using System.Collections.Generic;

namespace Melrotra.Solution.WordMasterTemplate.Pictures
{
    public interface IPictureConfiguration
    {
        ICollection<IPicture> Pictures { get; }
        ICollection<string> GetPictureIdList();
    }
}
