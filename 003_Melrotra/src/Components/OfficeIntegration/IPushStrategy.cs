/*
 * Counterpart to the pull strategy: Push takes a command, a tree node view model and navigation
 * settings, chosen per command.
 */
namespace Melrotra.Components.OfficeIntegration
{
  using Melrotra.Solution;
  using Melrotra.Solution.OfficeIntegrationContainer;

  using Melrotra.Components.Tree;

  public interface IPushStrategy
  {
    void Push(
      IOfficeIntegrationCommand officeIntegrationCommand,
      ITreeNodeViewModel officeIntegrationViewModel,
      ITreeNavigatedViewModelSettings viewModelSettings);
  }
}
