namespace Melrotra.Components.OfficeIntegration
{
  /// <summary>
  /// A ribbon tab in the tree, below the root; its children are groups.
  /// </summary>
  public interface IOfficeIntegrationTabViewModel : IOfficeIntegrationViewModel
  {
  }
}
