/*
 * Binds the configuration theme definition loader and saver as transient. Each request gets a new
 * object, but all of them share the named configuration ThemeDefinition singleton.
 */
using Ninject.Modules;

namespace Melrotra.Solution.ThemeDefinitionContainer
{
    public class ThemeDefinitionModule : NinjectModule
    {
        public override void Load()
        {
            this.Bind<IThemeDefinitionLoader>().To<ThemeDefinitionLoader>().InTransientScope();
            this.Bind<IThemeDefinitionToInstanceLoader>().To<ThemeDefinitionLoader>().InTransientScope();
            this.Bind<IThemeDefinitionSaver>().To<ThemeDefinitionSaver>().InTransientScope();
        }
    }
}
