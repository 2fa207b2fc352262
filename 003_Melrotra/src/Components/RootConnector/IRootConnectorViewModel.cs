/*
 * Settings of one root connector node: name, type, site URL, list title, authentication type and
 * credentials, and a major-versions-only sync flag.
 */
using Melrotra.Components.Tree;
using Melrotra.Validation;

namespace Melrotra.Components.RootConnector
{
    public interface IRootConnectorViewModel : ITreeNodeViewModel, IRootConnectorsBaseViewModel
    {
        /// <summary>
        /// The name is the only setting wrapped for validation; the others are plain properties.
        /// </summary>
        ValidatableValue<string> ValidatedName { get; set; }
        string Type { get; set; }
        string SiteUrl { get; set; }
        string ListTitle { get; set; }
        string AuthenticationType { get; set; }
        string AuthenticationUsername { get; set; }
        string AuthenticationPassword { get; set; }
        bool SyncMajorVersionsOnly { get; set; }
    }
}
