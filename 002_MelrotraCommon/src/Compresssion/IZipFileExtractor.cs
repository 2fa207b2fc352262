/*
 * Declares reads from compressed files: images matched by an item mask and bounded by a long-side
 * length, an XDocument at a relative path inside an archive file, and extraction of an in-memory
 * archive or an archive file into a directory.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Linq;

namespace Melrotra.Common.Compresssion
{
    public interface IZipFileExtractor
    {
        IEnumerable<Image> GetImagesFromCompressedFile(string file, string itemMask, int imageLongSideLength);
        XDocument GetXDocumentFromCompressedFile(string compressedFilePath, string relativePathInCompressedFile);
        void ExtractAllToDestinationDirectory(byte[] zippedFile, string destinationDirectory);
        void ExtractFileToDestinationDirectory(string pathToCompressedFile, string destinationDirectorty);
    }
}
