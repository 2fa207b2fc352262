/*
 * Reads connector configuration items from the solution file's XML into the shared configuration
 * object. Load looks under the DataDefinitionTable root for a ConnectorConfigurationItems node and
 * clears the shared list. It then appends one item for each ConnectorConfigurationItem child; when
 * the container node is missing, the list stays empty. Each item is made by the factory and filled
 * from the Id and IdName attributes and from the ConnectorType, Path and FilterPattern child
 * elements. The class also acts as a solution content loader, which is how
 * ConnectorConfigurationModule registers it to run.
 */
using System.Xml.Linq;

namespace Melrotra.Solution.ConnectorConfigurationContainer
{
    public class ConnectorConfigurationLoader : IConnectorConfigurationLoader, ISolutionContentLoader
    {
        private const string ConnectorConfigurationItemsNodeName = "ConnectorConfigurationItems";
        private const string ConnectorConfigurationItemNodeName = "ConnectorConfigurationItem";

        private readonly IConnectorConfiguration connectorConfiguration;
        private readonly IConnectorConfigurationFactory connectorConfigurationFactory;
        private readonly ISolutionFile solutionFile;
        private readonly DataItemContainer.ISolutionFilePathResolver solutionFilePathResolver;

        public ConnectorConfigurationLoader(IConnectorConfiguration connectorConfiguration, IConnectorConfigurationFactory connectorConfigurationFactory, ISolutionFile solutionFile, DataItemContainer.ISolutionFilePathResolver solutionFilePathResolver)
        {
            this.connectorConfiguration = connectorConfiguration;
            this.connectorConfigurationFactory = connectorConfigurationFactory;
            this.solutionFile = solutionFile;
            this.solutionFilePathResolver = solutionFilePathResolver;
        }

        public void Load()
        {
            // The DataDefinitionTable root is expected to exist; only the items node below it is
            // checked for null.
            XElement rootNode = solutionFile.File.Element("DataDefinitionTable");
            XElement connectorConfigurationItemsNode = rootNode.Element(ConnectorConfigurationItemsNodeName);
            // The shared configuration is emptied first, so loading again does not add duplicates.
            connectorConfiguration.ConfigurationItems.Clear();
            if (connectorConfigurationItemsNode != null)
            {
                foreach (XElement connectorConfigurationElement in connectorConfigurationItemsNode.Elements(ConnectorConfigurationItemNodeName))
                {
                    connectorConfiguration.ConfigurationItems.Add(GetConfiguration(connectorConfigurationElement));
                }
            }
        }

        private IConfigurationItem GetConfiguration(XElement connectorConfigurationElement)
        {
            IConfigurationItem configurationItem = connectorConfigurationFactory.CreateConfigurationItem();
            configurationItem.Id = connectorConfigurationElement.GetAttributeValueAsString("Id");
            configurationItem.IdName = connectorConfigurationElement.GetAttributeValueAsString("IdName");
            configurationItem.ConnectorType = connectorConfigurationElement.GetChildElementValueAsString("ConnectorType");
            // Path is resolved here, so connectors receive the resolved directory rather than the
            // text stored in the file.
            configurationItem.Path = solutionFilePathResolver.Resolve(connectorConfigurationElement.GetChildElementValueAsString("Path"));
            // FilterPattern is kept as written; FileSystemConnector later uses it as a format
            // string with the search text.
            configurationItem.FilterPattern = connectorConfigurationElement.GetChildElementValueAsString("FilterPattern");
            return configurationItem;
        }
    }
}
