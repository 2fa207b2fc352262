/*
 * Builds the ribbon for the groups component. It makes one tab with two parts: a group holding an
 * Add button, and the base class's edit group, which is tied to the delete-group command. The Add
 * button wraps the command bound under GroupsModule.AddGroupCommand in a RelayCommand, handing
 * over its Execute and CanExecute. The tab list is kept in a field, and the component argument is
 * not read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ninject;
using Ninject.Syntax;
using Melrotra.Components.Base;
using Melrotra.PatternBase;

namespace Melrotra.Components.Groups
{
   /// <summary>
   /// The groups tab: adding a group, and the edit group whose delete removes the selected group.
   /// Built once; later calls return the same tabs.
   /// </summary>
   public class GroupsRibbonProvider :
      RibbonProvider
   {  private readonly IRibbonFactory factory;
      private readonly IResolutionRoot resolutionRoot;
      /// <summary>
      /// An empty list means the tabs are not built yet. The same list instance is returned on
      /// every call, so a caller that changes it changes what later calls get.
      /// </summary>
      private readonly List<IRibbonTabViewModel> tabs = new List<IRibbonTabViewModel>();
      private readonly List<IRibbonContextualTabGroupViewModel> contextualTabGroups = new List<IRibbonContextualTabGroupViewModel>();

      public GroupsRibbonProvider(IRibbonFactory factory, IResolutionRoot resolutionRoot)
      :  base(factory, resolutionRoot)
      {  this.factory = factory;
         this.resolutionRoot = resolutionRoot;
      }

      /// <summary>
      /// The groups have no contextual tabs.
      /// </summary>
      public override IList<IRibbonContextualTabGroupViewModel> ContextualTabGroups
      {  get
         {  return contextualTabGroups;
         }
      }

      public override IList<IRibbonTabViewModel> GetRibbonTabs(IComponent component)
      {  if (tabs.Any())
         {  return tabs;
         }

         var tab = factory.CreateRibbonTab("Groups", "AutomationIdRibbonTabGroups");
         var groupsGroup = factory.CreateRibbonGroup("Groups", "AutomationIdRibbonGroupGroups");
         // This is a named resolution. If nothing is bound under that name, Ninject's Get throws
         // an ActivationException here, on the first call.
         var addCommand = resolutionRoot.Get<IRibbonCommand>(GroupsModule.AddGroupCommand);
         groupsGroup.Items.Add(factory.CreateRibbonButton("Add",
            new Uri("/melrotra.Solution;component/Components/Groups/Images/users_add_32.png", UriKind.Relative),
            new Uri("/melrotra.Solution;component/Components/Groups/Images/users_add_16.png", UriKind.Relative),
            "Add",
            new RelayCommand(addCommand.Execute, addCommand.CanExecute),
            "AutomationIdRibbonButtonAddGroup"));
         tab.Groups.Add(groupsGroup);
         // It is added after the groups group, so it stands second on the tab.
         tab.Groups.Add(CreateContextualEditGroupWithCutCopyPasteDelete(GroupsModule.DeleteGroupCommand));
         // The tab is added last, so if any earlier step throws, the list stays empty and the next
         // call builds the tab again.
         tabs.Add(tab);
         return tabs;
      }
   }
}
