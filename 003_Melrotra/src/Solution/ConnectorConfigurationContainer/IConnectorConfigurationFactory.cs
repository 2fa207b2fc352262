/*
 * Creates a new connector configuration item for the list.
 */
namespace Melrotra.Solution.ConnectorConfigurationContainer
{
	public interface IConnectorConfigurationFactory
	{
		IConfigurationItem CreateConfigurationItem();
	}
}
