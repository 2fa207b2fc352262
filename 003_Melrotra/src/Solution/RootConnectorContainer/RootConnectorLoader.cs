/*
 * Rebuilds the shared root connector list from the solution file's DataDefinitionTable element.
 * Load clears the list, then turns each RootConnector element into a connector made by the
 * factory, copying attributes and child values and decrypting the stored password. The module
 * binds the list as a singleton, so the list Load fills is the same one the saver writes back.
 */
using System.Xml.Linq;
using System.Xml.XPath;
using Melrotra.Common.Crypt;


namespace Melrotra.Solution.RootConnectorContainer
{  
  public class RootConnectorLoader : IRootConnectorLoader, ISolutionContentLoader
  {
    private readonly IRootConnectors rootConnectors;
    private readonly IRootConnectorFactory rootConnectorFactory;
    private readonly ISolutionFile solutionFile;

    public RootConnectorLoader(IRootConnectors rootConnectors, IRootConnectorFactory rootConnectorFactory, ISolutionFile solutionFile)
    {
      this.rootConnectors = rootConnectors;
      this.rootConnectorFactory = rootConnectorFactory;
      this.solutionFile = solutionFile;
    }

    public void Load()
    {
      var dataDefinitionTableElement = solutionFile.File.Element("DataDefinitionTable");
      // The format produces the relative path RootConnectors/RootConnector, so only RootConnector
      // elements under a RootConnectors child are found. When there are none, the loop adds
      // nothing and the list ends empty.
      var rootConnectorElements = dataDefinitionTableElement.XPathSelectElements(string.Format("{0}/{1}", "RootConnectors", "RootConnector"));
      // The shared list is emptied first, so loading again does not add duplicates.
      rootConnectors.Items.Clear();
      foreach (var rootConnectorElement in rootConnectorElements)
      {
        rootConnectors.Items.Add(GetRootConnectorElement(rootConnectorElement));
      }
    }

    private IRootConnector GetRootConnectorElement(XElement rootConnectorElement)
    {
      var rootConnector = rootConnectorFactory.CreateRootConnector();
      rootConnector.Id = rootConnectorElement.GetAttributeValueAsString("Id");
      rootConnector.Name = rootConnectorElement.GetAttributeValueAsString("Name");
      rootConnector.Type = rootConnectorElement.GetAttributeValueAsString("Type");
      rootConnector.SiteUrl = rootConnectorElement.GetChildElementValueAsString("SiteUrl");
      rootConnector.ListTitle = rootConnectorElement.GetChildElementValueAsString("ListTitle");
      rootConnector.SyncMajorVersionsOnly = rootConnectorElement.GetChildElementValueAsBoolean("SyncMajorVersionsOnly", false);
      // Authentication is optional. Without it, the type, username and password keep the empty
      // strings set by the RootConnector constructor.
      var authenticationElement = rootConnectorElement.XPathSelectElement("Authentication");
      if (authenticationElement != null)
      {
        rootConnector.AuthenticationType = authenticationElement.GetAttributeValueAsString("Type");
        rootConnector.AuthenticationUsername = authenticationElement.GetAttributeValueAsString("Username");
        var encryptedPassword = authenticationElement.GetAttributeValueAsString("Password");
        // The attribute holds the value written by Encrypt.EncryptData in the saver, and it is
        // turned back into plain text here.
        rootConnector.AuthenticationPassword = Encrypt.DecryptData(encryptedPassword);
      }
      return rootConnector;
    }
  }
}
