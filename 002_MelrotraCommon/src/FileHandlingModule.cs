using Ninject.Extensions.Interception.Infrastructure.Language;
using Ninject.Modules;

namespace Melrotra.Common
{
    /// <summary>
    /// An object container for the file handling datatypes.
    /// The container is configured for transient scope. That means,
    /// that a real new instance will be returned each time, the
    /// containter is getting asked for an instance.
    /// </summary>
    public class FileHandlingModule : NinjectModule
    {
        public override void Load()
        {
            this.Bind<IXmlDocumentFromFileSystemHandler>().To<XmlDocumentFromFileSystemHandler>().InTransientScope();
            // Every IFileSystemHandler is wrapped with MethodTraceLogInterceptor, so calls through
            // the interface go through that interceptor.
            this.Bind<IFileSystemHandler>()
                .To<FileSystemHandler>()
                .InTransientScope()
                .Intercept().With<MethodTraceLogInterceptor>();
        }
    }
}
