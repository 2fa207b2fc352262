/*
 * Shared data of every ribbon element: an automation id and a label.
 */
namespace Melrotra.Components
{
  public interface IRibbonBaseViewModel
  {
    string AutomationId { get; set; }

    string Label { get; set; }
  }
}
