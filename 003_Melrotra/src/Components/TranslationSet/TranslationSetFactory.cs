/*
 * Gets the translation set control and the view models it shows from Ninject. With the transient
 * bindings in TranslationSetModule, each call returns a new instance.
 */
using Ninject;
using Ninject.Syntax;

namespace Melrotra.Components.TranslationSet
{
    public class TranslationSetFactory : ITranslationSetFactory
    {
        private readonly IResolutionRoot resolutionRoot;

        public TranslationSetFactory(IResolutionRoot resolutionRoot)
        {
            this.resolutionRoot = resolutionRoot;
        }

        public ITranslationSetControl CreateTranslationSetControl()
        {
            // Resolving through the kernel lets Ninject supply the control's factory and
            // languages.
            return resolutionRoot.Get<ITranslationSetControl>();
        }

        public ITranslationViewModel CreateTranslationViewModel()
        {
            return resolutionRoot.Get<ITranslationViewModel>();
        }

        public ITranslationItemViewModel CreateTranslationItemViewModel()
        {
            return resolutionRoot.Get<ITranslationItemViewModel>();
        }
    }
}
