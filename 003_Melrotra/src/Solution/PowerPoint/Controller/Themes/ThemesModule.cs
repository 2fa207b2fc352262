/*
 * Registers the theme services with Ninject. ThemesList and ThemeColorsHandler are singletons, so
 * every consumer shares one ThemesList cache, while the other services get a new instance per
 * resolution.
 */
using Melrotra.Theme.Facade;
using Ninject.Modules;

namespace Melrotra.Solution.PowerPoint.Controller.Themes
{
    public class ThemesModule : NinjectModule
    {
        public override void Load()
        {
            Bind<IThemesHandler>().To<ThemesHandler>().InTransientScope();
            Bind<IThemeColorsHandler>().To<ThemeColorsHandler>().InSingletonScope();
            Bind<IThemesList>().To<ThemesList>().InSingletonScope();
            Bind<IThemesReader>().To<ThemesReader>().InTransientScope();
            Bind<IOfficeThemeFacade>().To<OfficeThemeFacade>().InTransientScope();
        }
    }
}
