/*
 * Creates folder view models for the source tree by resolving them from the Ninject container on
 * each call, so the module's transient binding yields a new instance every time.
 */
using Ninject;
using Ninject.Syntax;

namespace Melrotra.CustomDialog.ContentChooser.ContentChooserSource
{
    public class ContentChooserSourceFactory : IContentChooserSourceFactory
    {
        private readonly IResolutionRoot resolutionRoot;

        public ContentChooserSourceFactory(IResolutionRoot resolutionRoot)
        {
            this.resolutionRoot = resolutionRoot;
        }

        public IContentChooserSourceFolderViewModel CreateContentChooserSourceFolderViewModel()
        {
            return resolutionRoot.Get<IContentChooserSourceFolderViewModel>();
        }
    }
}
