/*
 * Registers the file property types with transient lifetimes. FilePropertiesLoader is bound
 * separately for both loader interfaces, so each resolution of either interface creates a separate
 * loader.
 */
using Ninject.Modules;

namespace Melrotra.Solution.FileProperties
{
    public class FilePropertiesModule : NinjectModule
    {
        public override void Load()
        {
            Kernel.Bind<IPropertyGroup>().To<PropertyGroup>().InTransientScope();
            Kernel.Bind<IProperty>().To<Property>().InTransientScope();
            Kernel.Bind<IFilePropertiesLoader>().To<FilePropertiesLoader>().InTransientScope();
            Kernel.Bind<IFilePropertiesToInstanceLoader>().To<FilePropertiesLoader>().InTransientScope();
            Kernel.Bind<IFilePropertiesFactory>().To<FilePropertiesFactory>().InTransientScope();
        }
    }
}
