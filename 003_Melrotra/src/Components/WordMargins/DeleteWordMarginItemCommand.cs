using Melrotra.PatternBase;

namespace Melrotra.Components.WordMargins
{
    /// <summary>
    /// Removes the selected layout set, with its page setups, or the selected page setup.
    /// </summary>
    public class DeleteWordMarginItemCommand : IRibbonCommand
    {
        private readonly IMarginsRootViewModel rootViewModel;

        public DeleteWordMarginItemCommand(IMarginsRootViewModel rootViewModel)
        {
            this.rootViewModel = rootViewModel;
        }

        public bool CanExecute()
        {
            return this.rootViewModel.SelectedItem != null;
        }

        /// <summary>
        /// The selection is cleared first, so no view holds a node that has left the tree.
        /// </summary>
        public void Execute()
        {
            var item = this.rootViewModel.SelectedItem;
            this.rootViewModel.SelectedItem = null;
            item.Parent.Children.Remove(item);
        }
    }
}
