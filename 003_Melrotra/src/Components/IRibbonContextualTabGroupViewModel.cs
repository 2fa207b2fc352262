/*
 * Ribbon contextual tab group whose visibility can be switched on and off.
 */
namespace Melrotra.Components
{
  public interface IRibbonContextualTabGroupViewModel : IRibbonBaseViewModel
  {
    bool IsVisible { get; set; }
  }
}
