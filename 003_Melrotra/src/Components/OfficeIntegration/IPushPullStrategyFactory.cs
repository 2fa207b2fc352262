/*
 * Picks a push strategy for a command, or a pull strategy for a tree node view model, by overload.
 */
namespace Melrotra.Components.OfficeIntegration
{
  using Melrotra.Components.Tree;
  using Melrotra.Solution.OfficeIntegrationContainer;

  public interface IPushPullStrategyFactory
  {
    IPushStrategy CreateStrategy(IOfficeIntegrationCommand officeIntegrationCommand);

    IPullStrategy CreateStrategy(ITreeNodeViewModel officeIntegrationViewModel);
  }
}
