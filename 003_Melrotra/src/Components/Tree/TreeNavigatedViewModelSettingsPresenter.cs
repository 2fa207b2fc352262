using System.Collections.Generic;
using Melrotra.Solution;

namespace Melrotra.Components.Tree
{
    /// <summary>
    /// Keeps which nodes of a tree are expanded and which one is selected, by their ids.
    /// </summary>
    public class TreeNavigatedViewModelSettingsPresenter : ITreeNavigatedViewModelSettingsPresenter
    {
        /// <summary>
        /// The settings are replaced by the state of the given node and everything below it.
        /// </summary>
        public void SaveTreeNavigatedViewModelSettings(ITreeNodeViewModel treeNodeViewModel, ITreeNavigatedViewModelSettings treeNavigatedViewModelSettings)
        {
            treeNavigatedViewModelSettings.SelectedItem = null;
            treeNavigatedViewModelSettings.ExpandedItems.Clear();
            foreach (var node in Walk(treeNodeViewModel))
            {
                if (node.IsSelected)
                {
                    treeNavigatedViewModelSettings.SelectedItem = node.Id;
                }

                if (node.IsExpanded)
                {
                    treeNavigatedViewModelSettings.ExpandedItems.Add(node.Id);
                }
            }
        }

        /// <summary>
        /// Nodes whose ids the settings do not name are collapsed and unselected.
        /// </summary>
        public void LoadTreeNavigatedViewModelSettings(ITreeNodeViewModel treeNodeViewModel, ITreeNavigatedViewModelSettings treeNavigatedViewModelSettings)
        {
            foreach (var node in Walk(treeNodeViewModel))
            {
                node.IsExpanded = treeNavigatedViewModelSettings.ExpandedItems.Contains(node.Id);
                node.IsSelected = node.Id == treeNavigatedViewModelSettings.SelectedItem;
            }
        }

        private static IEnumerable<ITreeNodeViewModel> Walk(ITreeNodeViewModel node)
        {
            yield return node;
            foreach (var child in node.Children)
            {
                foreach (var descendant in Walk(child))
                {
                    yield return descendant;
                }
            }
        }
    }
}
