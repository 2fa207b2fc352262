/*
 * Ribbon tab with its groups, selection and visibility flags, and the header of its contextual tab
 * group.
 */
namespace Melrotra.Components
{
  using System.Collections.Generic;

  public interface IRibbonTabViewModel : IRibbonBaseViewModel
  {
    string ContextualTabGroupHeader { get; }
    ICollection<IRibbonGroupViewModel> Groups { get; }
    bool IsSelected { get; set; }
    bool IsVisible { get; set; }
  }
}
