/*
 * Holds the list of connector configuration items.
 */
using System.Collections.Generic;

namespace Melrotra.Solution.ConnectorConfigurationContainer
{
	public interface IConnectorConfiguration
	{
		IList<IConfigurationItem> ConfigurationItems { get; }
	}
}
