/*
 * Registers the table of contents types with Ninject. The collection is a singleton, so the
 * loader, the saver and other consumers share one list, while the factory, loader and saver are
 * created anew for each resolution.
 */
using Ninject.Modules;

namespace Melrotra.PowerPointMasterTemplate.TableOfContentsContainer
{
    public class TableOfContentsModule: NinjectModule
    {
        #region NinjectModule Members

        public override void Load()
        {
            Bind<ITableOfContentsFactory>().To<TableOfContentsFactory>().InTransientScope();
            Bind<ITableOfContentsCollection>().To<TableOfContentsCollection>().InSingletonScope();
            Bind<ITableOfContentsCollectionLoader>().To<TableOfContentsCollectionLoader>().InTransientScope();
            Bind<ITableOfContentsCollectionSaver>().To<TableOfContentsCollectionSaver>().InTransientScope();
        }

        #endregion
    }
}
