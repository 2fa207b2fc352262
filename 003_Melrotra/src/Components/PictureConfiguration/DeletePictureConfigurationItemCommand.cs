using Melrotra.PatternBase;

namespace Melrotra.Components.PictureConfiguration
{
    /// <summary>
    /// Ribbon command that removes the selected picture or page setup from its parent.
    /// </summary>
    public class DeletePictureConfigurationItemCommand : IRibbonCommand
    {
        private readonly IPictureConfigurationViewModel viewModel;

        public DeletePictureConfigurationItemCommand(IPictureConfigurationViewModel viewModel)
        {
            this.viewModel = viewModel;
        }

        public void Execute()
        {
            // The selection is cleared first, so no view holds a node that has left the tree.
            var item = this.viewModel.SelectedItem;
            this.viewModel.SelectedItem = null;
            item.Parent.Children.Remove(item);
        }

        public bool CanExecute()
        {
            return this.viewModel.SelectedItem != null;
        }
    }
}
