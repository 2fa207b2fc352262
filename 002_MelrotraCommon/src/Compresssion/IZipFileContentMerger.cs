/*
 * Declares one merge that takes two zip archives as byte arrays plus paths relative to the source,
 * and returns bytes.
 */
using System.Collections.Generic;

namespace Melrotra.Common.Compresssion
{
    public interface IZipFileContentMerger
    {
        byte[] Merge(byte[] sourceZipStream, byte[] destinationZipStream, IEnumerable<string> relativePathsInSource);
    }
}
