using Ninject.Modules;

namespace Melrotra.Components.TranslationSet
{
    /// <summary>
    /// Binds the translation set control and what it is made of; each request gets new ones.
    /// </summary>
    public class TranslationSetModule : NinjectModule
    {
        public override void Load()
        {
            Bind<ITranslationSetFactory>().To<TranslationSetFactory>().InTransientScope();
            Bind<ITranslationSetControl>().To<TranslationSetControl>().InTransientScope();
            Bind<ITranslationViewModel>().To<TranslationViewModel>().InTransientScope();
            Bind<ITranslationItemViewModel>().To<TranslationItemViewModel>().InTransientScope();
        }
    }
}
