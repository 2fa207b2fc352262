/*
 * Root office integration node tracking the currently selected integration view model.
 */
namespace Melrotra.Components.OfficeIntegration
{
  using Melrotra.Components.Tree;

  public interface IOfficeIntegrationRootViewModel : IOfficeIntegrationViewModel
  {
    IOfficeIntegrationViewModel SelectedItem { get; set; }
  }
}
