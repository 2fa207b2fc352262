/*
 * Office integration node that additionally carries an IdMso string.
 */
namespace Melrotra.Components.OfficeIntegration
{
  public interface IOfficeIntegrationOfficeViewModel : IOfficeIntegrationViewModel
  {
    string IdMso { get; set; }
  }
}
