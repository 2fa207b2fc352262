/*
 * Creates the view model for a single root connector.
 */
namespace Melrotra.Components.RootConnector
{
    public interface IRootConnectorComponentFactory
    {
        IRootConnectorViewModel CreateRootConnectorViewModel();
    }
}
