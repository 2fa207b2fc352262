namespace Melrotra.Components.OfficeIntegration.Office2007
{
  /// <summary>
  /// A custom group of a tab; its children are the controls.
  /// </summary>
  public interface IOffice2007GroupViewModel : IOfficeIntegrationViewModel
  {
  }
}
