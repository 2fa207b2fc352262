/*
 * Turns the chooser root data items from IDataItemHandler into absolute folder paths through
 * IPathLocationProvider. Items whose path is null or empty are dropped.
 */
using System.Collections.Generic;
using System.Linq;

namespace Melrotra.Solution.DataItemContainer
{
    public class ChooserRootDataItemLocator : IChooserRootDataItemLocator
    {
        private readonly IDataItemHandler dataItemHandler;
        private readonly IPathLocationProvider pathLocationProvider;

        public ChooserRootDataItemLocator(IDataItemHandler dataItemHandler, IPathLocationProvider pathLocationProvider)
        {
            this.dataItemHandler = dataItemHandler;
            this.pathLocationProvider = pathLocationProvider;
        }

        public IEnumerable<string> GetDataItemsWithAbsolutePath()
        {
            IEnumerable<IChooserRootDataItem> dataItems = this.dataItemHandler.GetChooserRootDataItemList();

            // ToList makes the result a snapshot: the data item query and the path lookups run
            // once per call, not again each time a caller such as ChooserRootsFileLocator
            // enumerates the result.
            return dataItems.Select(
                    item => this.pathLocationProvider.GetPath((IChooserRootDataItem) item))
                    .Where(
                        absoluteItemPath => !string.IsNullOrEmpty(absoluteItemPath))
                    .
                    ToList();
        }
    }
}
