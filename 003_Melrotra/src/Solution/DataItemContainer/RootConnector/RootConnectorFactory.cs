/*
 * Resolves an IRootConnectorReader from the Ninject kernel by binding name. A connector's Type
 * attribute must therefore equal the name of a registered reader binding, or Ninject cannot
 * activate one.
 */
using Ninject;
using Ninject.Syntax;

namespace Melrotra.Solution.DataItemContainer.RootConnector
{
    public class RootConnectorFactory : IRootConnectorFactory
    {
        private readonly IResolutionRoot resolutionRoot;

        public RootConnectorFactory(IResolutionRoot resolutionRoot)
        {
            this.resolutionRoot = resolutionRoot;
        }

        public IRootConnectorReader GetRootConnectorReader(string rootConnectorType)
        {
            return resolutionRoot.Get<IRootConnectorReader>(rootConnectorType);
        }
    }
}
