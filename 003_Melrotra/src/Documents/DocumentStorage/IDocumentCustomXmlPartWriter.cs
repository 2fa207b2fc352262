using System.Xml.Linq;

namespace Melrotra.Documents.DocumentStorage
{
    /// <summary>
    /// Stores an element as the custom XML part of the open document with the given namespace,
    /// replacing the part there was.
    /// </summary>
    public interface IDocumentCustomXmlPartWriter
    {
        void Store(XElement element, XNamespace customXmlPartNamespace);
    }
}
