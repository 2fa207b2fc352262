/*
 * Office element view model that also carries a size string.
 */
namespace Melrotra.Components.OfficeIntegration
{
  public interface IOfficeIntegrationOfficeControlViewModel : IOfficeIntegrationOfficeViewModel
  {
    string Size { get; set; }
  }
}
