/*
 * Keeps pairs of a content file reader and a file properties reader, added together under one key
 * and fetched separately by that key, plus clearing and an items filter string.
 */
using System.Collections.Generic;
using Melrotra.Solution.ContentReader.FilePropertiesReader;

namespace Melrotra.Solution.ContentReader
{
    public interface IContentFileReaderStrategies
    {
        ICollection<string> Keys { get; }

        void Add(string key, IContentFileReader contentFileReader, IFilePropertiesReader filePropertiesReader);

        IContentFileReader GetContentFileReader(string key);

        IFilePropertiesReader GetFilePropertiesReader(string key);

        void Clear();

        string GetItemsFilter();
    }
}
