namespace Melrotra.Components.Tree
{
    /// <summary>
    /// Prepares a node that comes back from the clipboard: its parent links are not serialized,
    /// so every child gets its parent again, and every node of the copy gets values of its own.
    /// </summary>
    public class ViewModelRestorer : IViewModelRestorer
    {
        public void RestoreViewModel(ITreeNodeViewModel viewModel)
        {
            viewModel.EnsureUniqueness();
            foreach (var child in viewModel.Children)
            {
                child.Parent = viewModel;
                this.RestoreViewModel(child);
            }
        }
    }
}
