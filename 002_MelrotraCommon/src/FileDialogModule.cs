/*
 * Binds the file dialog provider in transient scope, creating a new provider per resolve.
 */
using Ninject.Modules;

namespace Melrotra.Common
{
    public class FileDialogModule : NinjectModule
    {
        public override void Load()
        {
            this.Bind<IFileDialogProvider>().To<FileDialogProvider>().InTransientScope();
        }
    }
}
