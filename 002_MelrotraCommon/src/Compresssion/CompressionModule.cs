/*
 * Registers the three zip services in transient scope, so every resolve creates a new instance.
 */
using Ninject.Modules;

namespace Melrotra.Common.Compresssion
{
    public class CompressionModule : NinjectModule
    {
        public override void Load()
        {
            this.Bind<IZipFileExtractor>().To<ZipFileExtractor>().InTransientScope();
            this.Bind<IZipFileContentMerger>().To<ZipFileContentMerger>().InTransientScope();
            this.Bind<IZipFileCompressor>().To<ZipFileCompressor>().InTransientScope();
        }
    }
}
