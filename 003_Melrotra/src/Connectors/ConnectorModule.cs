/*
 * Registers the connector factory, the preview provider and the file system connector with
 * Ninject, each created anew on every request; the connector binding carries the name that
 * ConnectorFactory resolves by.
 */
using Ninject.Modules;

namespace Melrotra.Connectors
{
    public class ConnectorModule : NinjectModule
    {
        public const string ConnectorNameFileSystem = "ConnectorNameFileSystem";

        public override void Load()
        {
            Bind<IConnectorFactory>().To<ConnectorFactory>().InTransientScope();
            Bind<IPreviewImageProvider>().To<PreviewImageProvider>().InTransientScope();
            Bind<IConnector>().To<FileSystem.FileSystemConnector>().InTransientScope().Named(ConnectorNameFileSystem);
        }
    }
}
