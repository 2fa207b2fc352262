/*
 * Picks the detail view for a content item: an item whose HasContent is false, as
 * LinkContentCommand leaves it, gets the link details view, and any item with its own content gets
 * the component's window host view.
 */
using Melrotra.Office;
using Melrotra.PatternBase;

namespace Melrotra.Components.ContentItems
{
    public class DetailViewSelector : IDetailViewSelector
    {
        private readonly IView componentView;
        private readonly IView contentItemLinkDetailsView;

        public DetailViewSelector(Melrotra.Components.OfficeFileHolderBase.IWindowHostView componentView, IContentItemLinkDetailsView contentItemLinkDetailsView)
        {
            this.componentView = componentView;
            this.contentItemLinkDetailsView = contentItemLinkDetailsView;
        }

        public IView GetView(IContentItemViewModel viewModel)
        {
            if (!viewModel.HasContent)
            {
                return contentItemLinkDetailsView;    
            }
            return componentView;
        }
    }
}
