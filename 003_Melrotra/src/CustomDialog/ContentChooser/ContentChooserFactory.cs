/*
 * Builds content chooser objects by resolving them from the injected Ninject root, so each gets
 * its dependencies from the container. CreateContentContainer then sets position, caption and
 * order on the resolved container. The other two methods return the resolved view models as they
 * are.
 */
using Ninject;
using Ninject.Syntax;

namespace Melrotra.CustomDialog.ContentChooser
{
    public class ContentChooserFactory : IContentChooserFactory
    {
        private readonly IResolutionRoot resolutionRoot;

        public ContentChooserFactory(IResolutionRoot resolutionRoot)
        {
            this.resolutionRoot = resolutionRoot;
        }

        public IContentContainer CreateContentContainer(string insertPosition, string caption, bool insertReversed)
        {
            // The three properties are assigned after resolution, so the container's constructor
            // cannot see them.
            var result = this.resolutionRoot.Get<IContentContainer>();
            result.InsertPosition = insertPosition;
            result.Caption = caption;
            result.InsertReversed = insertReversed;
            return result;
        }

        public IContentChooserItemViewModel CreateContentChooserItemViewModel()
        {
            return this.resolutionRoot.Get<IContentChooserItemViewModel>();
        }

        public IPreviewableContentChooserItemViewModel CreateContentChooserPreviewableItemViewModel()
        {
            return this.resolutionRoot.Get<IPreviewableContentChooserItemViewModel>();
        }
    }
}
