using System.Xml.Linq;

namespace Melrotra.Documents.DocumentStorage
{
    /// <summary>
    /// Reads a custom XML part of the open document, found by the namespace of its root.
    /// </summary>
    public interface IDocumentCustomXmlPartReader
    {
        LoadCustomXmlPartResult Load(XNamespace customXmlPartNamespace);
    }
}
