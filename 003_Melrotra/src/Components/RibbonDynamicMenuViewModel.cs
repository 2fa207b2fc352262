/*
 * A ribbon menu that also carries a DynamicMenuId, set at construction but still writable; its
 * item list comes from RibbonMenuViewModel.
 */
namespace Melrotra.Components
{
  using System;

  public class RibbonDynamicMenuViewModel : RibbonMenuViewModel, IRibbonDynamicMenuViewModel
  {
    public RibbonDynamicMenuViewModel(string header, Uri largeImage, Uri smallImage, string toolTip, string dynamicMenuId, string automationId)
      : base(header, largeImage, smallImage, toolTip, automationId)
    {
      this.DynamicMenuId = dynamicMenuId;
    }

    public string DynamicMenuId { get; set; }
  }
}
