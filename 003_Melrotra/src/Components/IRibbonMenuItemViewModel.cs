/*
 * Ribbon button placed in a menu, with a string key-value command parameter.
 */
namespace Melrotra.Components
{
  using System.Collections.Generic;

  public interface IRibbonMenuItemViewModel : IRibbonButtonViewModel
  {
    KeyValuePair<string, string> CommandParameter { get; set; }
  }
}
