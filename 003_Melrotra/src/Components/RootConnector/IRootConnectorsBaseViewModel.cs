using Melrotra.Components.Tree;

namespace Melrotra.Components.RootConnector
{
    /// <summary>
    /// What every node of the data connectors tree is: the root and each connector.
    /// </summary>
    public interface IRootConnectorsBaseViewModel : ITreeNodeViewModel
    {
    }
}
