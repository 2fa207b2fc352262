/*
 * Resolves connectors by their configured type and creates empty result objects. GetConnector
 * compares the item's ConnectorType with "FileSystem" ignoring case, so "filesystem" also matches.
 * It resolves the named file system binding from Ninject, initializes it with the configuration
 * item and returns it. Any other type throws ArgumentOutOfRangeException.
 */
using Ninject;
using Ninject.Syntax;
using Melrotra.Solution.ConnectorConfigurationContainer;

namespace Melrotra.Connectors
{
    public class ConnectorFactory : IConnectorFactory
    {
        private const string TypeFileSystem = "FileSystem";

        private readonly IResolutionRoot resolutionRoot;

        public ConnectorFactory(IResolutionRoot resolutionRoot)
        {
            this.resolutionRoot = resolutionRoot;
        }

        public IConnectorResult CreateConnectorResult()
        {
            return new ConnectorResult();
        }

        public IConnector GetConnector(IConfigurationItem configurationItem)
        {
            if (configurationItem.ConnectorType.ToLower() == TypeFileSystem.ToLower())
            {
                // The name must equal ConnectorModule.ConnectorNameFileSystem, the name the
                // FileSystemConnector binding is registered under.
                IConnector connector = resolutionRoot.Get<IConnector>("ConnectorNameFileSystem");
                connector.Initialize(configurationItem);
                return connector;
            }
            throw new System.ArgumentOutOfRangeException(string.Format("The connector type {0} could not be recognized.", configurationItem.ConnectorType));
        }
    }
}
