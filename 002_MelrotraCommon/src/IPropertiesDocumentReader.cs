namespace Melrotra.Common
{
    using System.Xml.Linq;

    /// <summary>
    ///   Reads a value of a properties document.
    /// </summary>
    public interface IPropertiesDocumentReader
    {
        string GetPropertyValue(XDocument propertiesDocument, string propertyName);
    }
}
