/*
 * Registers the localization services with Ninject. The dictionary is bound to one shared
 * instance, while the loader, resolver, translations source and bootstrapper are created anew for
 * each request.
 */
using Ninject.Modules;
using Melrotra.Localization;
using Melrotra.Localization.Engine;
using Melrotra.Localization.TranslationsBase;

namespace Melrotra.ApplicationCommon.Localization
{
    public class LocalizationModule : NinjectModule
    {
        public override void Load()
        {
            Bind<ILocalizationLoader>().To<LocalizationLoader>().InTransientScope();
            // Binding to the static Instance means every kernel that loads this module hands out
            // the same dictionary object.
            Bind<ILocalizationDictionary>().ToConstant(LocalizationDictionary.Instance);
            Bind<IMultisegmentStringResolver>().To<MultisegmentStringResolver>().InTransientScope();
            Bind<IUserInterfaceTranslationsSource>().To<OwlTranslationsSource>().InTransientScope();
            Bind<ITranslationBootstrapper>().To<TranslationBootstrapper>().InTransientScope();
        }
    }
}
