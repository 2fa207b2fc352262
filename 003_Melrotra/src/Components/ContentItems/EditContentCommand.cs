/*
 * Ribbon command that marks the selected content item as having its own content and then opens and
 * embeds it; it is enabled whenever an item is selected.
 */
using Melrotra.Common;
using Melrotra.PatternBase;

namespace Melrotra.Components.ContentItems
{
    public class EditContentCommand : IRibbonCommand
    {
        private readonly IContentViewModel contentViewModel;

        public EditContentCommand(IContentViewModel contentViewModel)
        {
            this.contentViewModel = contentViewModel;
        }

        public void Execute()
        {
            var contentItemViewModel = contentViewModel.SelectedItem.CastTo<IContentItemViewModel>();
            // Set before opening, so DetailViewSelector already picks the component view for this
            // item.
            contentItemViewModel.HasContent = true;
            contentItemViewModel.OpenAndEmbedContent();
        }

        public bool CanExecute()
        {
            return contentViewModel.SelectedItem != null;
        }
    }
}
