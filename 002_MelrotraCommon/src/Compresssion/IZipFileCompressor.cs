/*
 * Declares one operation that takes a directory path and a target file path.
 */
namespace Melrotra.Common.Compresssion
{
    public interface IZipFileCompressor
    {
        void Compress(string directory, string targetFile);
    }
}
