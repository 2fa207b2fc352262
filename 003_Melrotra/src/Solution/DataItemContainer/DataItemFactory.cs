/*
 * Creates empty DataItem and ChooserRootDataItem instances, which DataItemReader and
 * DataItemHandler then fill from XML.
 */
namespace Melrotra.Solution.DataItemContainer
{
    public class DataItemFactory : IDataItemFactory
    {
        public IDataItem CreateDataItem()
        {
            return new DataItem();
        }

        public IChooserRootDataItem CreateChooserRootDataItem()
        {
            return new ChooserRootDataItem();
        }
    }
}
