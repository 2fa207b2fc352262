/*
 * Creates content-item and link view models on demand by resolving them from Ninject. Both are
 * bound in transient scope by ContentComponentModule, so each call returns a new instance.
 */
using Ninject;
using Ninject.Syntax;

namespace Melrotra.Components.ContentItems
{
    public class ContentComponentFactory : IContentComponentFactory
    {
        private readonly IResolutionRoot resolutionRoot;

        public ContentComponentFactory(IResolutionRoot resolutionRoot)
        {
            this.resolutionRoot = resolutionRoot;
        }

        public IContentItemViewModel CreateContentItemViewModel()
        {
            return resolutionRoot.Get<IContentItemViewModel>();
        }

        public ILinkViewModel CreateLinkViewModel()
        {
            return resolutionRoot.Get<ILinkViewModel>();
        }
    }
}
