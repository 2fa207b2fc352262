/*
 * Looks up a connector configuration item in the shared configuration by IdName, using exact,
 * case-sensitive string comparison. When names repeat, the first match wins. When nothing matches,
 * the result is null.
 */
using System.Linq;

namespace Melrotra.Solution.ConnectorConfigurationContainer
{
    public class ConnectorConfigurationHandler : IConnectorConfigurationHandler
    {
        private readonly IConnectorConfiguration connectorConfiguration;
        
        public ConnectorConfigurationHandler(IConnectorConfiguration connectorConfiguration)
        {
            this.connectorConfiguration = connectorConfiguration;
        }

        public IConfigurationItem GetConnectorConfig(string configurationId)
        {
            return connectorConfiguration.ConfigurationItems.Where(configurationItem => configurationItem.IdName == configurationId).FirstOrDefault();
        }
    }
}
