/*
 * Creates content container view models by resolving them from the Ninject container. Under the
 * transient binding, each call returns a new instance.
 */
using Ninject;
using Ninject.Syntax;

namespace Melrotra.CustomDialog.ContentChooser.ContentChooserTarget
{
    public class ContentChooserTargetFactory : IContentChooserTargetFactory
    {
        private readonly IResolutionRoot resolutionRoot;

        public ContentChooserTargetFactory(IResolutionRoot resolutionRoot)
        {
            this.resolutionRoot = resolutionRoot;
        }

        public IContentContainerViewModel CreateContentContainer()
        {
            return resolutionRoot.Get<IContentContainerViewModel>();
        }
    }
}
