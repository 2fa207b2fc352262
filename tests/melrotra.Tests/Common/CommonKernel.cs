using Melrotra.Common;
using Melrotra.Common.Compresssion;
using Melrotra.Common.License;
using Ninject;
using Ninject.Extensions.Interception;

namespace Melrotra.Tests.Common
{
    /// <summary>
    /// The infrastructure modules of 002 as the starts load them, with the logger recorded.
    /// </summary>
    public static class CommonKernel
    {
        public static IKernel Create(RecordingLogger logger)
        {
            var kernel = new StandardKernel(new NinjectSettings { LoadExtensions = false }, new LinFuModule());
            kernel.Load(new LoggerModule(), new CommonModule(), new LicenseModule(), new FileHandlingModule(), new CompressionModule());
            kernel.Rebind<ILegacyLogger>().ToConstant(logger);
            return kernel;
        }
    }
}
