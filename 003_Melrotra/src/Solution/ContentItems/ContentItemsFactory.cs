/*
 * Creates content items through the Ninject resolution root; under the transient binding in
 * ContentItemsModule, each call returns a new instance.
 */
using Ninject;
using Ninject.Syntax;

namespace Melrotra.Solution.ContentItems
{
    public class ContentItemsFactory : IContentItemsFactory
    {
        private readonly IResolutionRoot resolutionRoot;

        public ContentItemsFactory(IResolutionRoot resolutionRoot)
        {
            this.resolutionRoot = resolutionRoot;
        }

        public IContentItem CreateContentItem()
        {
            return resolutionRoot.Get<IContentItem>();
        }
    }
}
