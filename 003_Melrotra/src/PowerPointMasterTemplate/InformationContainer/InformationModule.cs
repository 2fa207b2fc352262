/*
 * Registers one shared Information instance, so the loader and saver, which are created fresh on
 * each request, read and write the same object.
 */
using Ninject.Modules;

namespace Melrotra.PowerPointMasterTemplate.InformationContainer
{
    public class InformationModule : NinjectModule
    {
        public override void Load()
        {
            Bind<IInformation>().To<Information>().InSingletonScope();
            Bind<IInformationLoader>().To<InformationLoader>().InTransientScope();
            Bind<IInformationSaver>().To<InformationSaver>().InTransientScope();
        }
    }
}
