namespace Melrotra.Components
{
  using System;

  /// <summary>
  /// An element inside a ribbon group, with its two images and its tooltip.
  /// </summary>
  public abstract class RibbonGroupItemViewModel : RibbonBaseViewModel, IRibbonGroupItemViewModel
  {
    protected RibbonGroupItemViewModel(string header, Uri largeImage, Uri smallImage, string toolTip, string automationId)
      : base(header, automationId)
    {
      this.LargeImage = largeImage;
      this.SmallImage = smallImage;
      this.ToolTipDescription = toolTip;
    }

    public Uri LargeImage { get; private set; }

    public Uri SmallImage { get; private set; }

    public string ToolTipDescription { get; private set; }
  }
}
