/*
 * Restores the state of one tree node view model.
 */
namespace Melrotra.Components.Tree
{
    public interface IViewModelRestorer
    {
        void RestoreViewModel(ITreeNodeViewModel viewModel);
    }
}
