/*
 * Resolves the ribbon folder path by asking the data item handler for the Ribbons data item and
 * letting the path location provider turn it into a path.
 */
namespace Melrotra.Solution
{
  public class RibbonPathProvider : ISolutionContentPathProvider
  {
    private readonly DataItemContainer.IDataItemHandler dataItemHandler;
    private readonly IPathLocationProvider pathLocationProvider;
    public RibbonPathProvider(DataItemContainer.IDataItemHandler dataItemHandler, IPathLocationProvider pathLocationProvider)
    {
      this.dataItemHandler = dataItemHandler;
      this.pathLocationProvider = pathLocationProvider;
    }

    public string Path
    {
      get
      {
        // Nothing is cached: each read of Path repeats both lookups.
        var ribbonDataItem = dataItemHandler.GetRibbonDataItem("Ribbons");
        return pathLocationProvider.GetPath(ribbonDataItem);
      }
    }
  }
}
