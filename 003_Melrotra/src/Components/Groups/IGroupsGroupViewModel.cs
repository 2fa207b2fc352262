namespace Melrotra.Components.Groups
{
  using System.Collections.ObjectModel;

  using Melrotra.Components.Tree;
  using Melrotra.Validation;

  /// <summary>
  /// A user group in the tree, holding its users, enabled product functions and a validated name.
  /// </summary>
  public interface IGroupsGroupViewModel : IGroupsBaseViewModel, ITreeNodeViewModel
  {
    /// <summary>
    /// Gets or sets the group with all the users in it.
    /// </summary>
    /// <value>The group users.</value>
    ObservableCollection<IGroupsUserViewModel> Users { get; }

    /// <summary>
    /// A observable Collection of <see cref="IProductFunctionViewModel"/>, each w the information if it's selected in a groups or not.
    /// </summary>
    ObservableCollection<IProductFunctionViewModel> ProductFunctions { get; }

    /// <summary>
    /// The name is validated so that invalid names show up in the component's validation state.
    /// </summary>
    ValidatableValue<string> ValidatedGroupName { get; set; }
  }
}
