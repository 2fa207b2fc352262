/*
 * Builds the content-items ribbon. It has one tab with a Language group holding edit and link
 * buttons and a Settings group holding a set-as-default button, plus one contextual tab group.
 * Both are built on first request and kept in lists, so later requests return the same view model
 * instances. Each button's command is resolved by name from the Ninject container and wrapped in a
 * RelayCommand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melrotra.Common;
using Melrotra.Localization;
using Melrotra.PatternBase;
using Ninject;
using Ninject.Syntax;
using Melrotra.Components.Base;

namespace Melrotra.Components.ContentItems
{
  public class ContentItemsRibbonProvider : RibbonProvider
  {
    private readonly IRibbonFactory factory;
    private readonly IResolutionRoot resolutionRoot;
    /// <summary>
    /// Filled only by BuildRibbonTabsOrReturnExisting; an empty list means the tab has not been
    /// built yet.
    /// </summary>
    private readonly List<IRibbonTabViewModel> tabs;
    private readonly List<IRibbonContextualTabGroupViewModel> contextualTabGroups;
    
    public ContentItemsRibbonProvider(IRibbonFactory factory, IResolutionRoot resolutionRoot)
      : base(factory, resolutionRoot)
    {
      this.factory = factory;
      this.resolutionRoot = resolutionRoot;

      this.tabs = new List<IRibbonTabViewModel>();
      this.contextualTabGroups = new List<IRibbonContextualTabGroupViewModel>();
    }

    public override IList<IRibbonContextualTabGroupViewModel> ContextualTabGroups
    {
      get
      {
        return this.BuildContextualTabGroupsOrReturnExisting();
      }
    }
    
    /// <summary>
    /// The component argument is ignored, so every component gets the same cached tab list.
    /// </summary>
    public override IList<IRibbonTabViewModel> GetRibbonTabs(IComponent component)
    {
      return this.BuildRibbonTabsOrReturnExisting();
    }

    private IList<IRibbonTabViewModel> BuildRibbonTabsOrReturnExisting()
    {
      // A non-empty list marks the tab as built; returning early keeps repeated calls from adding
      // duplicate tabs.
      if (this.tabs.Any())
      {
        return this.tabs;
      }

      var tab = this.factory.CreateRibbonTab("ContentItems", "ContentItems", "AutomationIdRibbonTabContentItems");

      var languageGroup = this.factory.CreateRibbonGroup("Language", "AutomationIdRibbonGroupLanguage");
      // The small and large icon arguments use the same image path.
      languageGroup.Items.Add(this.CreateButton("EditContent", "EditContentCommand", "/melrotra.Solution;component/Components/ContentItems/Images/content_default_32.png", "/melrotra.Solution;component/Components/ContentItems/Images/content_default_32.png", "AutomationIdRibbonButtonEditContent"));
      languageGroup.Items.Add(this.CreateButton("LinkContent", "LinkContentCommand", "/melrotra.Solution;component/Components/ContentItems/Images/link_default_32.png", "/melrotra.Solution;component/Components/ContentItems/Images/link_default_32.png", "AutomationIdRibbonButtonLinkContent"));
      tab.Groups.Add(languageGroup);
      
      var settingsGroup = this.factory.CreateRibbonGroup("Settings", "AutomationIdRibbonGroupSettings");
      settingsGroup.Items.Add(this.CreateButton("SetAsDefault", "SetDefaultCommand", "/melrotra.Solution;component/Components/ContentItems/Images/contentdefault_default_32.png", "/melrotra.Solution;component/Components/ContentItems/Images/contentdefault_default_32.png", "AutomationIdRibbonButtonSetAsDefault"));
      tab.Groups.Add(settingsGroup);

      this.tabs.Add(tab);

      return this.tabs;
    }
   
    private IList<IRibbonContextualTabGroupViewModel> BuildContextualTabGroupsOrReturnExisting()
    {
      if (this.contextualTabGroups.Any())
      {
        return this.contextualTabGroups;
      }
      
      // One group is added on the first call; later calls return that same list unchanged.
      this.contextualTabGroups.Add(this.CreateContextualTabGroup());
      
      return this.contextualTabGroups;
    }

    private IRibbonContextualTabGroupViewModel CreateContextualTabGroup()
    {
      var group = this.factory.CreateContextualTabGroup("ContentItems", "AutomationIdRibbonContextualTabGroupContentItems");

      return group;
    }

    private IRibbonButtonViewModel CreateButton(string translationString, string commandName, string smallIcon, string largeIcon, string automationId)
    {
      // Resolves the command bound under commandName; each name passed in must match a named
      // binding in the container, or resolution fails.
      var command = this.resolutionRoot.Get<IRibbonCommand>(commandName);
      // Execute goes through the ICommand cast while CanExecute comes from IRibbonCommand, so the
      // button's enabled state follows the ribbon command.
      var relayCommand = new RelayCommand(((ICommand)command).Execute, command.CanExecute);

      // The factory takes the large icon before the small one, the reverse of this method's
      // parameter order, and receives the translation string as both its first and fourth
      // arguments.
      var button = this.factory.CreateRibbonButton(
        translationString,
        new Uri(largeIcon, UriKind.Relative),
        new Uri(smallIcon, UriKind.Relative),
        translationString,
        relayCommand,
        automationId);

      return button;
    }
  }
}
