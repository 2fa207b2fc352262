/*
 * Ribbon group entry with large and small image URIs and a tooltip description.
 */
namespace Melrotra.Components
{
  using System;

  public interface IRibbonGroupItemViewModel : IRibbonBaseViewModel
  {
    Uri LargeImage { get; }

    Uri SmallImage { get; }

    string ToolTipDescription { get; }
  }
}
