/*
 * Binds the theme and content configuration handlers as Ninject singletons, so one instance of
 * each is shared within the kernel.
 */
using Ninject.Modules;

namespace Melrotra.Solution.ContentConfiguration
{
    public class ContentConfigurationModule : NinjectModule
    {
        public override void Load()
        {
            Bind<IContentThemesHandler>().To<ContentThemesHandler>().InSingletonScope();
            Bind<IContentConfigurationHandler>().To<ContentConfigurationHandler>().InSingletonScope();
        }
    }
}
