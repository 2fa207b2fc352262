/*
 * Yields data items as absolute path strings for the caller to enumerate.
 */
using System.Collections.Generic;

namespace Melrotra.Solution.DataItemContainer
{
    public interface IChooserRootDataItemLocator
    {
        IEnumerable<string> GetDataItemsWithAbsolutePath();
    }
}
