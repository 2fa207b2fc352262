/*
 * Works out the language database path on every read by fetching the "LCID" database data item and
 * asking the path location provider where that item lives.
 */
namespace Melrotra.Solution
{
    using Melrotra.Solution.DataItemContainer;

    public class LanguagePathProvider : ISolutionContentPathProvider
    {
        private readonly IDataItemHandler dataItemHandler;
        private readonly IPathLocationProvider pathLocationProvider;

        public LanguagePathProvider(IDataItemHandler dataItemHandler, IPathLocationProvider pathLocationProvider)
        {
            this.dataItemHandler = dataItemHandler;
            this.pathLocationProvider = pathLocationProvider;
        }

        public string Path
        {
            get
            {
                // Nothing is cached, so each read of Path repeats both lookups and follows the
                // data items that are currently loaded.
                var dataItem = this.dataItemHandler.GetDatabaseDataItem("LCID");
                string path = this.pathLocationProvider.GetPath(dataItem);
                return path;
            }
        }
    }
}
