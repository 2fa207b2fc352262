using System.Xml.Linq;

namespace Melrotra.Documents.DocumentStorage
{
    /// <summary>
    /// The outcome of reading a custom XML part: whether the document has it, and its root.
    /// </summary>
    public class LoadCustomXmlPartResult
    {
        public bool Loaded { get; set; }

        public XElement Element { get; set; }
    }
}
