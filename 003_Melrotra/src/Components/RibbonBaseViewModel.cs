namespace Melrotra.Components
{
  using Melrotra.PatternBase;

  /// <summary>
  /// Label and automation id shared by every ribbon element.
  /// </summary>
  public abstract class RibbonBaseViewModel : NotifyPropertyChangedImplementation, IRibbonBaseViewModel
  {
    protected RibbonBaseViewModel(string label, string automationId)
    {
      this.Label = label;
      this.AutomationId = automationId;
    }

    public string AutomationId { get; set; }

    public string Label { get; set; }
  }
}
