/*
 * Ribbon menu carrying an extra identifier for its dynamic menu.
 */
namespace Melrotra.Components
{
  public interface IRibbonDynamicMenuViewModel : IRibbonMenuViewModel
  {
    string DynamicMenuId { get; set; }
  }
}
