/*
 * Tree node for an office integration element with an id name, validated label and visibility
 * flag.
 */
namespace Melrotra.Components.OfficeIntegration
{
  using Melrotra.Components.Tree;
  using Melrotra.Validation;

  public interface IOfficeIntegrationViewModel : ITreeNodeViewModel
  {
    string IdName { get; set; }

    ValidatableValue<string> ValidatedLabel { get; }

    bool Visible { get; set; }
  }
}
