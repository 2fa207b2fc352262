/*
 * Round-trips a folder through the zip compressor and extractor from the common kernel, and checks
 * entry lookup by exact name. Each test works in its own GUID-named temp folder, and Dispose
 * deletes that folder recursively after the test.
 */
using System;
using System.IO;
using Ionic.Zip;
using Melrotra.Common.Compresssion;
using Ninject;
using Xunit;

namespace Melrotra.Tests.Common
{
    public class ZipTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "melrotra-tests-" + Guid.NewGuid());

        public void Dispose()
        {
            // The folder exists in both tests, since each creates it, or a subfolder and thus the
            // folder, before anything else.
            Directory.Delete(this.folder, true);
        }

        [Fact]
        public void CompressedFolderIsReadBackAndExtractedWithoutTemporaryFiles()
        {
            var source = Directory.CreateDirectory(Path.Combine(this.folder, "source")).FullName;
            File.WriteAllText(Path.Combine(source, "config.xml"), "<Root Name=\"package\" />");
            // The name starts with a tilde, and the assertions below expect such a file to be
            // absent from the extracted target.
            File.WriteAllText(Path.Combine(source, "~lock.xml"), "temporary");
            var kernel = CommonKernel.Create(new RecordingLogger());
            var package = Path.Combine(this.folder, "package.zip");

            kernel.Get<IZipFileCompressor>().Compress(source, package);
            var extractor = kernel.Get<IZipFileExtractor>();
            var config = extractor.GetXDocumentFromCompressedFile(package, "config.xml");
            var target = Path.Combine(this.folder, "target");
            extractor.ExtractFileToDestinationDirectory(package, target);

            Assert.Equal("package", (string)config.Root.Attribute("Name"));
            Assert.True(File.Exists(Path.Combine(target, "config.xml")));
            Assert.False(File.Exists(Path.Combine(target, "~lock.xml")));
            // Asking for an entry the package lacks yields null rather than an exception.
            Assert.Null(extractor.GetXDocumentFromCompressedFile(package, "missing.xml"));
        }

        [Fact]
        public void ConfigXmlIsFoundByItsExactNameBesideOneInASubfolder()
        {
            Directory.CreateDirectory(this.folder);
            var package = Path.Combine(this.folder, "package.zip");
            using (var zipFile = new ZipFile())
            {
                // This entry is added first, so a lookup that matched only the end of the entry
                // name would find the subfolder one before the top-level one.
                zipFile.AddEntry("sub/config.xml", "<Root Name=\"sub\" />");
                zipFile.AddEntry("config.xml", "<Root Name=\"top\" />");
                zipFile.Save(package);
            }

            var config = CommonKernel.Create(new RecordingLogger()).Get<IZipFileExtractor>().GetXDocumentFromCompressedFile(package, "config.xml");

            Assert.Equal("top", (string)config.Root.Attribute("Name"));
        }
    }
}
