using Melrotra.Solution;

namespace Melrotra.Components.Tree
{
    /// <summary>
    /// Keeps which nodes of a tree are expanded and which one is selected, by their ids. Callers
    /// pass each node of the tree in turn, so each call handles the given node alone; whoever saves
    /// a whole tree empties the settings first.
    /// </summary>
    public class TreeNavigatedViewModelSettingsPresenter : ITreeNavigatedViewModelSettingsPresenter
    {
        public void SaveTreeNavigatedViewModelSettings(ITreeNodeViewModel treeNodeViewModel, ITreeNavigatedViewModelSettings treeNavigatedViewModelSettings)
        {
            if (treeNodeViewModel.IsSelected)
            {
                treeNavigatedViewModelSettings.SelectedItem = treeNodeViewModel.Id;
            }

            if (treeNodeViewModel.IsExpanded)
            {
                treeNavigatedViewModelSettings.ExpandedItems.Add(treeNodeViewModel.Id);
            }
        }

        /// <summary>
        /// A node whose id the settings do not name is collapsed and unselected.
        /// </summary>
        public void LoadTreeNavigatedViewModelSettings(ITreeNodeViewModel treeNodeViewModel, ITreeNavigatedViewModelSettings treeNavigatedViewModelSettings)
        {
            treeNodeViewModel.IsExpanded = treeNavigatedViewModelSettings.ExpandedItems.Contains(treeNodeViewModel.Id);
            treeNodeViewModel.IsSelected = treeNodeViewModel.Id == treeNavigatedViewModelSettings.SelectedItem;
        }
    }
}
