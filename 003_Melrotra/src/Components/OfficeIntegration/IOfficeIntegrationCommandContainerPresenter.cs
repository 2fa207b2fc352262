/*
 * Presenter set up through Initialize with an office integration command container, a view model
 * and tree navigation settings.
 */
namespace Melrotra.Components.OfficeIntegration
{
  using Melrotra.PatternBase;
  using Melrotra.Solution;
  using Melrotra.Solution.OfficeIntegrationContainer;

  public interface IOfficeIntegrationCommandContainerPresenter : IPresenter
  {
    void Initialize(
      IOfficeIntegrationCommandContainer officeIntegrationCommandContainer,
      IOfficeIntegrationViewModel officeIntegrationViewModel,
      ITreeNavigatedViewModelSettings viewModelSettings);
  }
}
