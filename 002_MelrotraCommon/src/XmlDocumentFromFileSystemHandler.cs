namespace Melrotra.Common
{
    using System.IO;
    using System.Xml.Linq;

    public class XmlDocumentFromFileSystemHandler : IXmlDocumentFromFileSystemHandler
    {
        /// <summary>
        /// Returns null when the file does not exist; other errors, such as denied access or bad
        /// xml, propagate.
        /// </summary>
        public XDocument Load(string path)
        {
            if (!File.Exists(path))
            {
                return null;
            }

            return XDocument.Load(path);
        }

        public void Save(XDocument document, string path)
        {
            document.Save(path);
        }
    }
}
