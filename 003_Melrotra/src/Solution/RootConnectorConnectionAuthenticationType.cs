/*
 * The three ways a root connector connection can authenticate.
 */
namespace Melrotra.Solution
{
	public enum RootConnectorConnectionAuthenticationType
	{
		CookieContainer,
		NetworkCredential,
		DefaultNetworkCredential
	}
}
