/*
 * Holds the connector configuration items in a list that the constructor creates empty.
 */
using System.Collections.Generic;

namespace Melrotra.Solution.ConnectorConfigurationContainer
{
    public class ConnectorConfiguration : IConnectorConfiguration
    {
        public ConnectorConfiguration()
        {
            this.ConfigurationItems = new List<IConfigurationItem>();
        }

        /// <summary>
        /// The setter is private, so the list instance itself is never replaced.
        /// </summary>
        public IList<IConfigurationItem> ConfigurationItems { get; private set; }
    }
}
