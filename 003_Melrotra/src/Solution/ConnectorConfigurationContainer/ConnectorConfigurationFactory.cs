/*
 * Creates each connector configuration item as a new ConfigurationItem with every property null.
 */
namespace Melrotra.Solution.ConnectorConfigurationContainer
{
    public class ConnectorConfigurationFactory : IConnectorConfigurationFactory
    {
        public IConfigurationItem CreateConfigurationItem()
        {
            return new ConfigurationItem();
        }
    }
}
