/*
 * Copies chosen entries from one zip image into another and returns the updated destination
 * archive as a new byte array.
 */
using System.Collections.Generic;
using System.IO;
using Ionic.Zip;

namespace Melrotra.Common.Compresssion
{
    public class ZipFileContentMerger : IZipFileContentMerger
    {
        public byte[] Merge(byte[] sourceZipStream, byte[] destinationZipStream, IEnumerable<string> relativePathsInSource)
        {
            var sourceZipFile = ZipFile.Read(new MemoryStream(sourceZipStream));
            var destinationZipFile = ZipFile.Read(new MemoryStream(destinationZipStream));

            // Each listed path is mirrored: if the source has it, its bytes replace or add the
            // destination entry; if only the destination has it, the entry is removed; otherwise
            // nothing changes. Example: with paths a.xml and b.xml, a source holding only a.xml,
            // and a destination holding both, the result has the source's a.xml and no b.xml.
            foreach (var fileRelativePathInZipFile in relativePathsInSource)
            {
                using (var memoryStream = new MemoryStream())
                {
                    if (sourceZipFile.ContainsEntry(fileRelativePathInZipFile))
                    {
                        sourceZipFile[fileRelativePathInZipFile].Extract(memoryStream);

                        destinationZipFile.UpdateEntry(fileRelativePathInZipFile, memoryStream.ToArray());
                    }
                    else if (destinationZipFile.ContainsEntry(fileRelativePathInZipFile))
                    {
                        destinationZipFile.RemoveEntry(fileRelativePathInZipFile);
                    }
                }
            }

            using (var memoryStream = new MemoryStream())
            {
                destinationZipFile.Save(memoryStream);

                return memoryStream.ToArray();
            }
        }
    }
}
