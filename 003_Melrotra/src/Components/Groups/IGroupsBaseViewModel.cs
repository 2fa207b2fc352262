namespace Melrotra.Components.Groups
{
  using Melrotra.Components.Tree;

  /// <summary>
  /// What every node of the groups tree is: the root and each group.
  /// </summary>
  public interface IGroupsBaseViewModel : ITreeNodeViewModel
  {
  }
}
