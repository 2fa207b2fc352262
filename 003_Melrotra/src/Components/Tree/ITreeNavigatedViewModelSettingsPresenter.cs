/*
 * Saves and loads the navigation settings of a tree node view model to and from a settings object.
 */
using Melrotra.Solution;

namespace Melrotra.Components.Tree
{
    public interface ITreeNavigatedViewModelSettingsPresenter
    {
        void SaveTreeNavigatedViewModelSettings(ITreeNodeViewModel treeNodeViewModel, ITreeNavigatedViewModelSettings treeNavigatedViewModelSettings);
        void LoadTreeNavigatedViewModelSettings(ITreeNodeViewModel treeNodeViewModel, ITreeNavigatedViewModelSettings treeNavigatedViewModelSettings);
    }
}
