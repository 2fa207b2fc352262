/*
 * Strategy run on a tree node view model, a command container and navigation settings; the factory
 * picks one per view model.
 */
namespace Melrotra.Components.OfficeIntegration
{
  using Melrotra.Components.Tree;
  using Melrotra.Solution;
  using Melrotra.Solution.OfficeIntegrationContainer;

  public interface IPullStrategy
  {
    void Pull(
      ITreeNodeViewModel officeIntegrationViewModel,
      IOfficeIntegrationCommandContainer officeIntegrationCommandContainer,
      ITreeNavigatedViewModelSettings viewModelSettings);
  }
}
