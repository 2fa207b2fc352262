/*
 * A ribbon group button; label, images and tooltip come from the base class, and its command is
 * fixed at construction.
 */
namespace Melrotra.Components
{
  using System;
  using System.Windows.Input;

  public class RibbonButtonViewModel : RibbonGroupItemViewModel, IRibbonButtonViewModel
  {
    public RibbonButtonViewModel(string header, Uri largeImage, Uri smallImage, string toolTip, ICommand command, string automationId)
      : base(header, largeImage, smallImage, toolTip, automationId)
    {
      this.Command = command;
    }

    public ICommand Command { get; private set; }
  }
}
