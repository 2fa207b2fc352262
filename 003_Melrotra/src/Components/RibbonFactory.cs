/*
 * Maps each create call onto one constructor and passes the arguments through unchanged, so
 * callers depend only on the ribbon interfaces. Tabs, groups and menus start with empty child
 * collections that the caller fills.
 */
namespace Melrotra.Components
{
  using System;
  using System.Windows.Input;

  /// <summary>
  /// Creates the ribbon view models; a tab made without a contextual tab group header belongs to
  /// no group.
  /// </summary>
  public class RibbonFactory : IRibbonFactory
  {
    public IRibbonContextualTabGroupViewModel CreateContextualTabGroup(string header, string automationId)
    {
      return new RibbonContextualTabGroupViewModel(header, automationId);
    }

    public IRibbonTabViewModel CreateRibbonTab(string header, string automationId)
    {
      // Null here is what leaves the tab's ContextualTabGroupHeader empty.
      return new RibbonTabViewModel(header, null, automationId);
    }

    public IRibbonTabViewModel CreateRibbonTab(string header, string contextualTabGroupHeader, string automationId)
    {
      return new RibbonTabViewModel(header, contextualTabGroupHeader, automationId);
    }

    public IRibbonGroupViewModel CreateRibbonGroup(string header, string automationId)
    {
      return new RibbonGroupViewModel(header, automationId);
    }

    /// <summary>
    /// Nothing is checked here: a null command, image or tooltip reaches the view model as it is.
    /// </summary>
    public IRibbonButtonViewModel CreateRibbonButton(string header, Uri largeImage, Uri smallImage, string toolTip, ICommand command, string automationId)
    {
      return new RibbonButtonViewModel(header, largeImage, smallImage, toolTip, command, automationId);
    }

    public IRibbonMenuViewModel CreateRibbonMenu(string header, Uri largeImage, Uri smallImage, string toolTip, string automationId)
    {
      return new RibbonMenuViewModel(header, largeImage, smallImage, toolTip, automationId);
    }

    public IRibbonDynamicMenuViewModel CreateRibbonDynamicMenu(string header, Uri largeImage, Uri smallImage, string toolTip, string dynamicMenuId, string automationId)
    {
      return new RibbonDynamicMenuViewModel(header, largeImage, smallImage, toolTip, dynamicMenuId, automationId);
    }

    /// <summary>
    /// A menu item is a button too, so it needs a command; its CommandParameter stays the default
    /// pair, with null key and value, until it is set.
    /// </summary>
    public IRibbonMenuItemViewModel CreateRibbonMenuItem(string header, Uri largeImage, Uri smallImage, string toolTip, ICommand command, string automationId)
    {
      return new RibbonMenuItemViewModel(header, largeImage, smallImage, toolTip, command, automationId);
    }
  }
}
