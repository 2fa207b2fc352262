/*
 * Registry that maps a file extension key to a pair made of a content reader and a file properties
 * reader. Keys are lower-cased on both Add and lookup, so matching ignores case. GetItemsFilter
 * turns the registered keys into a semicolon-separated wildcard filter string.
 */
using System.Collections.Generic;
using System.Linq;
using Melrotra.Solution.ContentReader;

namespace Melrotra.Solution.ContentReader
{
    public class ContentFileReaderStrategies : IContentFileReaderStrategies
    {
        private readonly IDictionary<string, FileReaderContext> contentFileReaderDictionary;

        public ContentFileReaderStrategies() 
        {
            contentFileReaderDictionary = new Dictionary<string, FileReaderContext>();
        }

        public ICollection<string> Keys
        {
            get { return contentFileReaderDictionary.Keys; }
        }

        public void Add(string key, IContentFileReader contentFileReader, IFilePropertiesReader filePropertiesReader) 
        {
            // Adding a key that differs from an existing one only by case throws, because
            // Dictionary.Add rejects duplicates.
            contentFileReaderDictionary.Add(key.ToLower(),new FileReaderContext(contentFileReader,filePropertiesReader));
        }

        public IContentFileReader GetContentFileReader(string key) 
        {
            // An unregistered key throws KeyNotFoundException rather than returning null.
            return contentFileReaderDictionary[key.ToLower()].ContentFileReader;
        }

        public IFilePropertiesReader GetFilePropertiesReader(string key)
        {
            return contentFileReaderDictionary[key.ToLower()].FilePropertiesReader; 
        }

        public void Clear() 
        {
            contentFileReaderDictionary.Clear();
        }

        public string GetItemsFilter()
        {
            // For example, keys added as ".abc" and ".XYZ" yield "*.abc;*.xyz", since the stored
            // keys are already lower-cased. With no keys the filter is an empty string.
            var extensions = Keys.Select(extension => "*" + extension).ToList();

            string fileFilter = string.Join(";", extensions);

            return fileFilter;
        }

        private class FileReaderContext
        {
            public FileReaderContext(IContentFileReader contentFileReader, IFilePropertiesReader filePropertiesReader)
            {
                ContentFileReader = contentFileReader;
                FilePropertiesReader = filePropertiesReader;
            }

            public IContentFileReader ContentFileReader { get; private set; }
            public IFilePropertiesReader FilePropertiesReader { get; private set; }
        }
    }
}
