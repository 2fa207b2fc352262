/*
 * A button shown inside a menu. Besides the inherited command it holds a writable string pair,
 * which starts with null key and value.
 */
namespace Melrotra.Components
{
  using System;
  using System.Collections.Generic;
  using System.Windows.Input;

  public class RibbonMenuItemViewModel : RibbonButtonViewModel, IRibbonMenuItemViewModel
  {
    public RibbonMenuItemViewModel(string header, Uri largeImage, Uri smallImage, string toolTip, ICommand command, string automationId)
      : base(header, largeImage, smallImage, toolTip, command, automationId)
    {
    }

    public KeyValuePair<string, string> CommandParameter { get; set; }
  }
}
