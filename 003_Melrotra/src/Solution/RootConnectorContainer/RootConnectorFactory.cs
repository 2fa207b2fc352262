/*
 * Returns a new RootConnector on every call, with empty strings and a false sync flag.
 */
namespace Melrotra.Solution.RootConnectorContainer
{
  public class RootConnectorFactory : IRootConnectorFactory
  {
    public IRootConnector CreateRootConnector()
    {
      return new RootConnector();
    }
  }
}
