/*
 * Tab view model adding an InsertBeforeMso string.
 */
namespace Melrotra.Components.OfficeIntegration.Office2007
{
  public interface IOffice2007TabViewModel : IOfficeIntegrationTabViewModel
  {
    string InsertBeforeMso { get; set; }
  }
}
