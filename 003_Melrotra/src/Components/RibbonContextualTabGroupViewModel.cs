namespace Melrotra.Components
{
  /// <summary>
  /// The header over the contextual tabs whose ContextualTabGroupHeader is its label.
  /// </summary>
  public class RibbonContextualTabGroupViewModel : RibbonBaseViewModel, IRibbonContextualTabGroupViewModel
  {
    private bool isVisible;

    public RibbonContextualTabGroupViewModel(string header, string automationId)
      : base(header, automationId)
    {
      this.isVisible = true;
    }

    public bool IsVisible
    {
      get
      {
        return this.isVisible;
      }

      set
      {
        this.isVisible = value;
        this.OnPropertyChanged(() => this.IsVisible);
      }
    }
  }
}
