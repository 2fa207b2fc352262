namespace Melrotra.Components.OfficeIntegration
{
    using Melrotra.PatternBase;

    /// <summary>
    /// Removes the selected element, with everything below it, from the ribbon tree.
    /// </summary>
    public class DeleteOfficeIntegrationElementCommand : IRibbonCommand
    {
        private readonly IOfficeIntegrationRootViewModel rootViewModel;

        public DeleteOfficeIntegrationElementCommand(IOfficeIntegrationRootViewModel rootViewModel)
        {
            this.rootViewModel = rootViewModel;
        }

        public bool CanExecute()
        {
            return this.rootViewModel.SelectedItem != null;
        }

        /// <summary>
        /// The selection is cleared after the element has left the tree, so the view that follows
        /// the selection shows the tree without it.
        /// </summary>
        public void Execute()
        {
            var element = this.rootViewModel.SelectedItem;
            element.Parent.Children.Remove(element);
            element.Parent = null;
            this.rootViewModel.SelectedItem = null;
        }
    }
}
