/*
 * Supplies the location of the document property data. Each read of Path looks up the
 * "DocumentProperty" database data item and asks the injected path location provider for its path.
 * Nothing is cached, and which location is returned depends on that provider.
 */
using Melrotra.Common;
using Melrotra.Solution.DataItemContainer;

namespace Melrotra.Solution
{
    public class MasterPropertyPathProvider : ISolutionContentPathProvider
    {
        private readonly IDataItemHandler dataItemHandler;
        private readonly IPathLocationProvider pathLocationProvider;

        public MasterPropertyPathProvider(IDataItemHandler dataItemHandler,
                                          IPathLocationProvider pathLocationProvider)
        {
            this.dataItemHandler = dataItemHandler;
            this.pathLocationProvider = pathLocationProvider;
        }

        public string Path
        {
            get
            {
                var documentPropertyDataItem = dataItemHandler.GetDatabaseDataItem("DocumentProperty");
                return pathLocationProvider.GetPath(documentPropertyDataItem);
            }
        }
    }
}
