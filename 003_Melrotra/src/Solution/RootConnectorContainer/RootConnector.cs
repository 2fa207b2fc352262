/*
 * A plain settings record for one root connector: identity, site URL, list title, a sync flag and
 * authentication details. The constructor sets every string to empty so that none start as null,
 * and it ties a name validation descriptor to Name.
 */
using Melrotra.Validation.Descriptors;


namespace Melrotra.Solution.RootConnectorContainer
{
  public class RootConnector : IRootConnector
  {
    public RootConnector()
    {
      Id = string.Empty;
      Name = string.Empty;
      Type = string.Empty;
      SiteUrl = string.Empty;      
      ListTitle = string.Empty;
      AuthenticationType = string.Empty;
      AuthenticationUsername = string.Empty;
      AuthenticationPassword = string.Empty;
      // The lambda reads Name at the moment the descriptor invokes it. Values assigned later, not
      // this empty one, are what it sees.
      NameNotEmptyOnlyAlphaNumericDescriptor = new NotEmptyOnlyAlphaNumericDescriptor(() => Name);
    }

    public string Id
    {
      get;
      set;
    }

    public string Name
    {
      get;
      set;
    }

    public string Type
    {
      get;
      set;
    }

    public string SiteUrl
    {
      get;
      set;
    }

    public string ListTitle
    {
      get;
      set;
    }

    public bool SyncMajorVersionsOnly
    {
      get;
      set;
    }

    public string AuthenticationType
    {
      get;
      set;
    }

    public string AuthenticationUsername
    {
      get;
      set;
    }

    /// <summary>
    /// Holds plain text: the loader decrypts the stored attribute when reading, and the saver
    /// encrypts it again when writing.
    /// </summary>
    public string AuthenticationPassword
    {
      get;
      set;
    }

    public NotEmptyOnlyAlphaNumericDescriptor NameNotEmptyOnlyAlphaNumericDescriptor
    {
      get;
      private set;
    }
  }
}
