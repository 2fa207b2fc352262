/*
 * Describes a root connector's settings: id, name, type, site URL, list title, a flag for syncing
 * major versions only, and authentication type, username and password. It also carries a
 * descriptor that validates the name.
 */
using Melrotra.Validation.Descriptors;

namespace Melrotra.Solution.RootConnectorContainer
{
    public interface IRootConnector
    {
        string Id { get; set; }
        string Name { get; set; }
        NotEmptyOnlyAlphaNumericDescriptor NameNotEmptyOnlyAlphaNumericDescriptor { get; }
        string Type { get; set; }
        string SiteUrl { get; set; }
        string ListTitle { get; set; }
        bool SyncMajorVersionsOnly { get; set; }
        string AuthenticationType { get; set; }
        string AuthenticationUsername { get; set; }
        string AuthenticationPassword { get; set; }
    }
}
