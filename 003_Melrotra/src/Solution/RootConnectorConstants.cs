/*
 * Element and attribute names used in root connector XML: the connector and list nodes, attributes
 * shared by connectors, the elements for site URL, list title and major-version-only sync, and an
 * authentication element with its attributes.
 */
namespace Melrotra.Solution
{
	public static class RootConnectorConstants
	{
		public const string RootConnectorNodeName = "RootConnector";
		public const string RootConnectorsNodeName = "RootConnectors";

		/// <summary>
		/// Attributes that appear on each root connector node.
		/// </summary>
		public const string IdAttributeName = "Id";
		public const string NameAttributeName = "Name";
		/// <summary>
		/// Has the same value as AuthenticationElementTypeAttributeName; the two apply to different
		/// elements.
		/// </summary>
		public const string TypeAttributeName = "Type";

		public const string SiteUrlElementName = "SiteUrl";
		public const string ListTitleElementName = "ListTitle";
		public const string SyncMajorVersionsOnlyElementName = "SyncMajorVersionsOnly";

		/// <summary>
		/// The authentication element's type, user name and password are stored as attributes, not
		/// as child elements.
		/// </summary>
		public const string AuthenticationElementName = "Authentication";
		public const string AuthenticationElementTypeAttributeName = "Type";
		public const string AuthenticationElementUsernameAttributeName = "Username";
		public const string AuthenticationElementPasswordAttributeName = "Password";
	}
}
