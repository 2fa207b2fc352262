/*
 * Writes the shared root connector list back into the solution file's DataDefinitionTable element.
 * Save finds or creates the RootConnectors element and empties it. It then appends one
 * RootConnector element per item with attributes, child values and an Authentication element
 * holding the encrypted password. The element and attribute names match the ones the loader reads.
 */
using System.Xml.Linq;
using System.Xml.XPath;
using Melrotra.Common.Crypt;

namespace Melrotra.Solution.RootConnectorContainer
{
  public class RootConnectorSaver : IRootConnectorSaver, ISolutionContentSaver
  {
    private readonly ISolutionFile solutionFile;
    private readonly IRootConnectors rootConnectors;

    public RootConnectorSaver(ISolutionFile solutionFile, IRootConnectors rootConnectors)
    {
      this.solutionFile = solutionFile;
      this.rootConnectors = rootConnectors;
    }

    public void Save()
    {
      var dataDefinitionTableElement = solutionFile.File.Element("DataDefinitionTable");
      var rootConnectorsElement = GetRootConnectorElement(dataDefinitionTableElement);
      foreach (var rootConnector in rootConnectors.Items)
      {
        var rootConnectorElement = new XElement("RootConnector",
          new XAttribute("Id", rootConnector.Id),
          new XAttribute("Name", rootConnector.Name),
          new XAttribute("Type", rootConnector.Type)
        );
        rootConnectorElement.Add(new XElement("SiteUrl", rootConnector.SiteUrl));
        rootConnectorElement.Add(new XElement("ListTitle", rootConnector.ListTitle));
        // XElement writes the bool as "true" or "false".
        rootConnectorElement.Add(new XElement("SyncMajorVersionsOnly", rootConnector.SyncMajorVersionsOnly));

        // An Authentication element is written for every connector, even when its fields are
        // empty, so a later load always goes through the decrypting branch.
        var encryptedPassword = Encrypt.EncryptData(rootConnector.AuthenticationPassword);
        rootConnectorElement.Add(new XElement("Authentication",
          new XAttribute("Type", rootConnector.AuthenticationType),
          new XAttribute("Username", rootConnector.AuthenticationUsername),
          new XAttribute("Password", encryptedPassword)
        ));
        rootConnectorsElement.Add(rootConnectorElement);
      }
    }

    private XElement GetRootConnectorElement(XElement dataDefinitionTable)
    {
      var rootConnectorElement = dataDefinitionTable.XPathSelectElement("RootConnectors");
      if (rootConnectorElement == null)
      {
        rootConnectorElement = new XElement("RootConnectors");
        dataDefinitionTable.Add(rootConnectorElement);
      }
      else
      {
        // RemoveNodes drops the previous children, so connectors removed from the list disappear
        // and none are written twice. Attributes on RootConnectors itself stay.
        rootConnectorElement.RemoveNodes();
      }
      return rootConnectorElement;
    }
  }
}
