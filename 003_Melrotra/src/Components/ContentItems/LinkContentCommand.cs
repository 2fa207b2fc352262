/*
 * Ribbon command that turns the selected content item into a link by clearing HasContent, which
 * makes DetailViewSelector show the link details view.
 */
using Melrotra.Common;
using Melrotra.PatternBase;

namespace Melrotra.Components.ContentItems
{
    public class LinkContentCommand : IRibbonCommand
    {
        private readonly IContentViewModel contentViewModel;

        public LinkContentCommand(IContentViewModel contentViewModel)
        {
            this.contentViewModel = contentViewModel;
        }

        public void Execute()
        {
            var contentItemViewModel = contentViewModel.SelectedItem.CastTo<IContentItemViewModel>();
            contentItemViewModel.HasContent = false;
        }

        public bool CanExecute()
        {
            var contentItemViewModel = contentViewModel.SelectedItem;
            // The default item is excluded, so the item that supplies the default caption always
            // keeps its content.
            return (contentItemViewModel != null) && contentItemViewModel.CastTo<IContentItemViewModel>().IsDefault == false;
        }
    }
}
