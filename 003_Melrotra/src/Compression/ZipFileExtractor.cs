namespace Melrotra.Compression
{
    using System.IO;

    using Appccelerate.IO;

    using Ionic.Zip;

    /// <summary>
    /// Reads single entries of zip packages such as Office themes.
    /// </summary>
    public class ZipFileExtractor
    {
        /// <summary>
        /// Returns the entry at <paramref name="relativePathInCompressedFile"/> as a stream
        /// positioned at its start; the caller disposes it.
        /// </summary>
        /// <exception cref="FileNotFoundException">The package has no such entry.</exception>
        public Stream ExtractFileAsStream(AbsoluteFilePath compressedFilePath, string relativePathInCompressedFile)
        {
            using (ZipFile zipFile = ZipFile.Read((string)compressedFilePath))
            {
                ZipEntry entry = zipFile[relativePathInCompressedFile];
                if (entry == null)
                {
                    throw new FileNotFoundException(string.Format("{0} holds no entry {1}.", (string)compressedFilePath, relativePathInCompressedFile));
                }

                var stream = new MemoryStream();
                entry.Extract(stream);
                stream.Position = 0;
                return stream;
            }
        }
    }
}
