/*
 * Works out the translations file path. It takes the database data item named "Language" and asks
 * the path location provider where that item lives.
 */
using Melrotra.Solution.DataItemContainer;

namespace Melrotra.Solution
{
    public class TranslationsPathProvider : ISolutionContentPathProvider
    {
        private readonly IDataItemHandler dataItemHandler;
        private readonly IPathLocationProvider pathLocationProvider;

        public TranslationsPathProvider(IDataItemHandler dataItemHandler, IPathLocationProvider pathLocationProvider)
        {
            this.dataItemHandler = dataItemHandler;
            this.pathLocationProvider = pathLocationProvider;
        }

        public string Path
        {
            // The path is resolved again on every read instead of being cached, so it follows the
            // current solution's data items.
            get { return pathLocationProvider.GetPath(dataItemHandler.GetDatabaseDataItem("Language")); }
        }
    }
}
