/*
 * Search connector: configured from a configuration item, runs a search on a string, and returns
 * results and a list of selected items.
 */
using System.Collections.Generic;
using Melrotra.Solution.ConnectorConfigurationContainer;

namespace Melrotra.Connectors
{
    public interface IConnector
    {
        IList<IConnectorResult> SelectedItemList { get; }
        void PerformSearch(string searchString);
        IList<IConnectorResult> GetResultsList();
        void Initialize(IConfigurationItem configuration);
    }
}
