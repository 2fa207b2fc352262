/*
 * Registers the content item loader, saver, thumbnail saver, item and factory on the kernel, all
 * transient, so each resolution yields a new instance; a freshly resolved loader starts with no
 * default item marked.
 */
using Ninject.Modules;

namespace Melrotra.Solution.ContentItems
{
    public class ContentItemsModule : NinjectModule
    {
        public override void Load()
        {
            Kernel.Bind<IContentItemsLoader>().To<ContentItemsLoader>().InTransientScope();
            Kernel.Bind<IContentItemsSaver>().To<ContentItemsSaver>().InTransientScope();
            Kernel.Bind<IContentItemsThumbnailSaver>().To<ContentItemsThumbnailSaver>().InTransientScope();
            Kernel.Bind<IContentItem>().To<ContentItem>().InTransientScope();
            Kernel.Bind<IContentItemsFactory>().To<ContentItemsFactory>().InTransientScope();
        }
    }
}
