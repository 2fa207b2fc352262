namespace Melrotra.Components
{
  using System.Collections.Generic;
  using System.Collections.ObjectModel;

  /// <summary>
  /// A ribbon group; its items show in the order they are added.
  /// </summary>
  public class RibbonGroupViewModel : RibbonBaseViewModel, IRibbonGroupViewModel
  {
    public RibbonGroupViewModel(string header, string automationId)
      : base(header, automationId)
    {
      this.Items = new ObservableCollection<IRibbonGroupItemViewModel>();
    }

    public ICollection<IRibbonGroupItemViewModel> Items { get; private set; }
  }
}
