namespace Melrotra.Solution.DataItemContainer
{
    /// <summary>
    /// Factory class for data items.
    /// </summary>
    public interface IDataItemFactory
    {
        /// <summary>
        /// Creates the data item.
        /// </summary>
        /// <returns> A new, empty data item </returns>
        IDataItem CreateDataItem();

        /// <summary>
        /// Creates the chooser root data item.
        /// </summary>
		/// <returns> A new, empty chooser root item </returns>
        IChooserRootDataItem CreateChooserRootDataItem();
    }
}
