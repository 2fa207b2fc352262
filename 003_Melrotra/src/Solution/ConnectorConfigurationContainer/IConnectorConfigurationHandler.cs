/*
 * Returns the connector configuration item for the given configuration id.
 */
namespace Melrotra.Solution.ConnectorConfigurationContainer
{
	public interface IConnectorConfigurationHandler
	{
		IConfigurationItem GetConnectorConfig(string configurationId);
	}
}
