/*
 * Binds the custom fields components. CustomFields is a singleton, so every consumer of
 * ICustomFields, loader and saver included, works on one collection. The other components are
 * created anew on each request.
 */
using Ninject.Modules;

namespace Melrotra.PowerPointMasterTemplate.CustomFieldsContainer
{
    public class CustomFieldsModule : NinjectModule
    {
        public override void Load()
        {
            Bind<ICustomFieldsFactory>().To<CustomFieldsFactory>().InTransientScope();
            Bind<ICustomFields>().To<CustomFields>().InSingletonScope();
            Bind<ICustomFieldsLoader>().To<CustomFieldsLoader>().InTransientScope();
            Bind<ICustomFieldsSaver>().To<CustomFieldsSaver>().InTransientScope();
        }
    }
}
