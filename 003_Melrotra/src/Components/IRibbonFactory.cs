/*
 * Builds ribbon view models from header, image, tooltip, command and automation id arguments:
 * contextual tab groups, tabs, groups, buttons, menus, dynamic menus and menu items.
 */
namespace Melrotra.Components
{
  using System;
  using System.Windows.Input;

  public interface IRibbonFactory
  {
    IRibbonContextualTabGroupViewModel CreateContextualTabGroup(string header, string automationId);

    IRibbonTabViewModel CreateRibbonTab(string header, string automationId);

    /// <summary>
    /// Takes a contextual tab group header as well; the two-argument overload takes none.
    /// </summary>
    IRibbonTabViewModel CreateRibbonTab(string header, string contextualTabGroupHeader, string automationId);

    IRibbonGroupViewModel CreateRibbonGroup(string header, string automationId);

    IRibbonButtonViewModel CreateRibbonButton(
      string header,
      Uri largeImage,
      Uri smallImage,
      string toolTip,
      ICommand command,
      string automationId);

    /// <summary>
    /// Menus take no command, unlike buttons and menu items; a menu's items carry the commands
    /// instead.
    /// </summary>
    IRibbonMenuViewModel CreateRibbonMenu(
      string header,
      Uri largeImage,
      Uri smallImage,
      string toolTip,
      string automationId);

    IRibbonDynamicMenuViewModel CreateRibbonDynamicMenu(
      string header,
      Uri largeImage,
      Uri smallImage,
      string toolTip,
      string dynamicMenuId,
      string automationId);

    IRibbonMenuItemViewModel CreateRibbonMenuItem(
      string header,
      Uri largeImage,
      Uri smallImage,
      string toolTip,
      ICommand command,
      string automationId);
  }
}
