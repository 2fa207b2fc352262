/*
 * A ribbon menu with images and a tooltip but no command of its own. Its items are kept in an
 * observable list, so bound views see items that are added later.
 */
namespace Melrotra.Components
{
  using System;
  using System.Collections.Generic;
  using System.Collections.ObjectModel;

  public class RibbonMenuViewModel : RibbonGroupItemViewModel, IRibbonMenuViewModel
  {
    public RibbonMenuViewModel(string header, Uri largeImage, Uri smallImage, string toolTip, string automationId)
      : base(header, largeImage, smallImage, toolTip, automationId)
    {
      this.Items = new ObservableCollection<IRibbonMenuItemViewModel>();
    }

    public IList<IRibbonMenuItemViewModel> Items { get; private set; }
  }
}
