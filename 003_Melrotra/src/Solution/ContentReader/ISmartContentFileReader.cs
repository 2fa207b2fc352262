/*
 * Extends the content file reader with initialization by thumbnails subfolder and language, and
 * reads a language from either a file path or an already loaded XDocument.
 */
using System.Xml.Linq;

namespace Melrotra.Solution.ContentReader
{
    public interface ISmartContentFileReader : IContentFileReader
    {
        void Initialize(string thumbnailsSubfolderName, string language);
        string GetLanguageFromFile(string filePath, string language);
        string GetLanguageFromFile(XDocument configFile, string language);
    }
}
