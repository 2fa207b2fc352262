/*
 * Ribbon command that makes the selected content item the single default by clearing IsDefault on
 * every child and then setting it on the selection.
 */
using Melrotra.PatternBase;

namespace Melrotra.Components.ContentItems
{
    public class SetDefaultCommand : IRibbonCommand
    {
        private readonly IContentViewModel contentViewModel;

        public SetDefaultCommand(IContentViewModel contentViewModel)
        {
            this.contentViewModel = contentViewModel;
        }

        public void Execute()
        {
            // Clearing every flag first keeps at most one default, which GetDefaultLanguageCaption
            // relies on when it takes the first match.
            foreach (var child in contentViewModel.Children)
            {
                child.IsDefault = false;
            }

            var selectedItem = contentViewModel.SelectedItem;
            if (selectedItem != null)
            {
                selectedItem.IsDefault = true;
            }
        }

        public bool CanExecute()
        {
            var selectedItem = contentViewModel.SelectedItem;
            // Only an item that has its own content and is not already the default qualifies.
            return (selectedItem != null) && selectedItem.HasContent && !selectedItem.IsDefault;
        }
    }
}
