/*
 * A ribbon tab that holds its groups and, optionally, the header of the contextual tab group it
 * belongs to.
 */
namespace Melrotra.Components
{
  using System.Collections.Generic;
  using System.Collections.ObjectModel;

  /// <summary>
  /// A ribbon tab; it starts visible and not selected.
  /// </summary>
  public class RibbonTabViewModel : RibbonBaseViewModel, IRibbonTabViewModel
  {
    private bool isSelected;
    private bool isVisible;

    public RibbonTabViewModel(string header, string contextualTabGroupHeader, string automationId)
      : base(header, automationId)
    {
      this.ContextualTabGroupHeader = contextualTabGroupHeader;
      this.Groups = new ObservableCollection<IRibbonGroupViewModel>();
      // Only isVisible needs setting; isSelected keeps the bool default, false.
      this.isVisible = true;
    }

    /// <summary>
    /// This is null for a tab made by the two-argument CreateRibbonTab.
    /// </summary>
    public string ContextualTabGroupHeader { get; private set; }

    public ICollection<IRibbonGroupViewModel> Groups { get; private set; }

    public bool IsSelected
    {
      get
      {
        return this.isSelected;
      }

      set
      {
        // Both flags raise PropertyChanged on every set, even when the value does not change.
        this.isSelected = value;
        this.OnPropertyChanged(() => this.IsSelected);
      }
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
