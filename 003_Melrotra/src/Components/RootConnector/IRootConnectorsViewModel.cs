/*
 * Root-connectors tree node whose SelectedItem is one connector view model.
 */
using Melrotra.Components.Tree;

namespace Melrotra.Components.RootConnector
{
    public interface IRootConnectorsViewModel : ITreeNodeViewModel, IRootConnectorsBaseViewModel
    {
        IRootConnectorViewModel SelectedItem { get; set; }
    }
}
