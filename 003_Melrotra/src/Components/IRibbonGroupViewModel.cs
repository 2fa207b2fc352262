/*
 * Labelled ribbon group holding its group items in a collection.
 */
namespace Melrotra.Components
{
  using System.Collections.Generic;

  public interface IRibbonGroupViewModel : IRibbonBaseViewModel
  {
    ICollection<IRibbonGroupItemViewModel> Items { get; }
  }
}
