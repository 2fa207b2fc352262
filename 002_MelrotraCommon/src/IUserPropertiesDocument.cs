namespace Melrotra.Common
{
    using System.Xml.Linq;

    /// <summary>
    ///   The properties of the current user, a document of the form
    ///   &lt;Properties&gt;&lt;ValuePair Name="..."&gt;value&lt;/ValuePair&gt;&lt;/Properties&gt;.
    /// </summary>
    public interface IUserPropertiesDocument
    {
        XDocument GetDocument();
    }
}
