/*
 * Ribbon group item that adds a command to its base data.
 */
namespace Melrotra.Components
{
  using System.Windows.Input;

  public interface IRibbonButtonViewModel : IRibbonGroupItemViewModel
  {
    ICommand Command { get; }
  }
}
