using Melrotra.Solution.DataItemContainer;

namespace Melrotra.Solution
{
    /// <summary>
    /// Path of the users file: the XML data item registered under the key UserManagement.
    /// </summary>
    public class UserManagementPathProvider : ISolutionContentPathProvider
    {
        private readonly IDataItemHandler dataItemHandler;
        private readonly IPathLocationProvider pathLocationProvider;

        public UserManagementPathProvider(IDataItemHandler dataItemHandler, IPathLocationProvider pathLocationProvider)
        {
            this.dataItemHandler = dataItemHandler;
            this.pathLocationProvider = pathLocationProvider;
        }

        public string Path
        {
            get { return pathLocationProvider.GetPath(dataItemHandler.GetXmlDataItem("UserManagement")); }
        }
    }
}
