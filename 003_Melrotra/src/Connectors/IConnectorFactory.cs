using Melrotra.Solution.ConnectorConfigurationContainer;

namespace Melrotra.Connectors
{
    /// <summary>
    /// Creates connector results and returns the connector for a configuration item.
    /// </summary>
    public interface IConnectorFactory
    {
        IConnectorResult CreateConnectorResult();
        IConnector GetConnector(IConfigurationItem configurationItem);
    }
}
