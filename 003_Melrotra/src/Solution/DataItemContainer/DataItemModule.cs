/*
 * Ninject bindings for the data item services. Every binding is transient, so each resolution
 * creates a new instance. A ChooserRootsFileLocator's folder index cache is therefore shared only
 * by users of the same instance.
 */
using Melrotra.Common;
using Melrotra.Common.Crypt;
using Melrotra.Solution.DataItemContainer.RootConnector;
using Ninject.Modules;

namespace Melrotra.Solution.DataItemContainer
{
    public class DataItemModule : NinjectModule
    {
        private const string SharePointWebServiceTypeValue = "SharePointWebService";

        public override void Load()
        {
            this.Bind<IDataItemHandler>().To<DataItemHandler>().InTransientScope();
            this.Bind<IDataItemFactory>().To<DataItemFactory>().InTransientScope();

            this.Bind<IRootConnectorFactory>().To<RootConnectorFactory>().InTransientScope();
            // This reader is registered under the name SharePointWebService, so it is resolved by
            // that name.
            this.Bind<IRootConnectorReader>().To<SharePointWebServiceRootConnectorReader>().InTransientScope().Named(SharePointWebServiceTypeValue);

            this.Bind<ILocationProvider>().To<LocationProvider>().InTransientScope();

            this.Bind<IChooserRootsFileLocator>().To<ChooserRootsFileLocator>().InTransientScope();
            this.Bind<IChooserRootDataItemLocator>().To<ChooserRootDataItemLocator>().InTransientScope();
        }
    }
}
