/*
 * Tree node for groups that tracks which group view model is selected.
 */
namespace Melrotra.Components.Groups
{
  using Melrotra.Components.Tree;

  public interface IGroupsViewModel : IGroupsBaseViewModel, ITreeNodeViewModel
  {
    IGroupsGroupViewModel SelectedItem { get; set; }
  }
}
