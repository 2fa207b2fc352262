namespace Melrotra.Components
{
  using System.Collections.Generic;

  /// <summary>
  /// Supplies the ribbon per component; tabs are built for the component passed in.
  /// </summary>
  public interface IRibbonProvider
  {
    /// <summary>
    /// Gets the contextual tab groups.
    /// </summary>
    /// <value>The contextual tab groups.</value>
    IList<IRibbonContextualTabGroupViewModel> ContextualTabGroups { get; }

    /// <summary>
    /// Gets the ribbon tabs.
    /// </summary>
    /// <value>The ribbon tabs.</value>
    IList<IRibbonTabViewModel> GetRibbonTabs(IComponent component);
  }
}
