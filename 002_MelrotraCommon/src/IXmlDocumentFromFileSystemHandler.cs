namespace Melrotra.Common
{
    using System.Xml.Linq;

    /// <summary>
    ///   Loads and saves xml documents on the file system.
    /// </summary>
    public interface IXmlDocumentFromFileSystemHandler
    {
        XDocument Load(string path);

        void Save(XDocument document, string path);
    }
}
