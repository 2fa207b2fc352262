/*
 * Ribbon group item holding an ordered list of menu items.
 */
namespace Melrotra.Components
{
  using System.Collections.Generic;

  public interface IRibbonMenuViewModel : IRibbonGroupItemViewModel
  {
    IList<IRibbonMenuItemViewModel> Items { get; }
  }
}
