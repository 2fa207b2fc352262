/*
 * Creates a content chooser by resolving it from the Ninject root. The resolution runs as a
 * delegate passed to the user interface thread synchronizer's Execute, and its result is returned
 * to the caller. The binding is transient, so every call yields a new chooser.
 */
using Melrotra.Common;
using Ninject;
using Ninject.Syntax;

namespace Melrotra.CustomDialog.ContentChooser
{
    public class ContentChooserProvider : IContentChooserProvider
    {
        private readonly IResolutionRoot resolutionRoot;
        private readonly IUserInterfaceThreadSynchronizer userInterfaceThreadSynchronizer;

        public ContentChooserProvider(IResolutionRoot resolutionRoot, IUserInterfaceThreadSynchronizer userInterfaceThreadSynchronizer)
        {
            this.resolutionRoot = resolutionRoot;
            this.userInterfaceThreadSynchronizer = userInterfaceThreadSynchronizer;
        }

        public IContentChooser CreateContentChooser()
        {
            return this.userInterfaceThreadSynchronizer.Execute(() => this.resolutionRoot.Get<IContentChooser>());
        }
    }
}
