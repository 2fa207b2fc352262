/*
 * File properties reader for smart content packages. It reads config.xml out of the compressed
 * file at the given path and hands that document to the properties searcher, optionally with a
 * property name that restricts the match. When the extractor yields no document, the searcher
 * returns an empty list.
 */
using System.Collections.Generic;
using Melrotra.Common.Compresssion;
using Melrotra.Solution.ContentReader;
using Melrotra.Solution.ContentReader.FilePropertiesReader;

namespace Melrotra.Solution.ContentReader
{
    public class SmartContentFilePropertiesReader : IFilePropertiesReader
    {
        private readonly IFilePropertiesSearcher filePropertiesSearcher;
        private readonly IZipFileExtractor zipFileExtractor;

        public SmartContentFilePropertiesReader(IFilePropertiesSearcher filePropertiesSearcher,IZipFileExtractor zipFileExtractor)
        {
            this.filePropertiesSearcher = filePropertiesSearcher;
            this.zipFileExtractor = zipFileExtractor;
        }

        public IList<KeyValuePair<string, string>> GetMatchingProperties(string searchString, string path)
        {
            // The extractor is asked for config.xml on every call; nothing is cached here between
            // searches.
            return filePropertiesSearcher.GetMatchingProperties(searchString, zipFileExtractor.GetXDocumentFromCompressedFile(path, "config.xml"));
        }

        public IList<KeyValuePair<string, string>> GetMatchingProperties(string searchString, string path, string propertyName)
        {
            return filePropertiesSearcher.GetMatchingProperties(searchString,zipFileExtractor.GetXDocumentFromCompressedFile(path, "config.xml"), propertyName);
        }
    }
}
