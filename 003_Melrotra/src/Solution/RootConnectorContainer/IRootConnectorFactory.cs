/*
 * Creates new root connector instances for callers that need one.
 */
namespace Melrotra.Solution.RootConnectorContainer
{
    public interface IRootConnectorFactory
    {
        IRootConnector CreateRootConnector();
    }
}
