/*
 * Builds a new group and inserts it into the groups tree when the add command runs. Execute
 * creates a group with a fresh Guid Id and an empty name. It fills the group with one unselected
 * entry per known user and one entry per available product function. It then inserts the group
 * after the selected node or, with nothing selected, as the last child. CanExecute blocks adding
 * while any existing group still has a blank name, so a just-added group must be named before
 * another can be added.
 */
using System;
using System.Linq;
using Melrotra.Common;
using Melrotra.Components.Tree;
using Melrotra.Localization;
using Melrotra.PatternBase;
using Melrotra.Solution.UserManagementContainer;

namespace Melrotra.Components.Groups
{
   public class AddGroupCommand :
      IRibbonCommand
   {  private readonly IUserManagement userManagement;
      private readonly IProductFunctionLoader productFunctionLoader;
      private readonly IProductFunctionViewModelFactory productFunctionViewModelFactory;
      private readonly IMultisegmentStringResolver multisegmentStringResolver;
      private readonly IElementAdder elementAdder;
      private readonly IGroupsViewModel viewModel;

      public AddGroupCommand(
         IGroupsViewModel groupsViewModel,
         IUserManagement userManagement,
         IProductFunctionLoader productFunction,
         IProductFunctionViewModelFactory productFunctionViewModelFactory,
         IMultisegmentStringResolver multisegmentStringResolver,
         IElementAdder elementAdder)
      {  viewModel = groupsViewModel;
         this.userManagement = userManagement;
         productFunctionLoader = productFunction;
         this.productFunctionViewModelFactory = productFunctionViewModelFactory;
         this.multisegmentStringResolver = multisegmentStringResolver;
         this.elementAdder = elementAdder;
      }

      public void Execute()
      {  AddGroup();
      }

      /// <summary>
      /// All is true on an empty Children list, so the first group can always be added, and a
      /// whitespace-only name counts as blank.
      /// </summary>
      public bool CanExecute()
      {  return viewModel.Children.All(group => !String.IsNullOrWhiteSpace(group.CastTo<IGroupsGroupViewModel>().ValidatedGroupName.Value));
      }

      private void AddGroup()
      {  var newGroup = new GroupsGroupViewModel
                        {  Id = Guid.NewGuid().ToString()
                        };
         // Users and product functions are filled before insertion, so the group enters the tree
         // already complete.
         AddUsers(newGroup);
         InitializeProductFunctions(newGroup);
         if (viewModel.SelectedItem == null)
         {  elementAdder.AddElementAsLastChild(newGroup, viewModel);
            return;
         }
         elementAdder.AddElementAfterSelectedItem(newGroup, viewModel.SelectedItem);
      }

      /// <summary>
      /// Every user entry starts unselected, so a new group has no members until entries are
      /// selected.
      /// </summary>
      private void AddUsers(IGroupsGroupViewModel groupsGroup)
      {  foreach (IUser user in userManagement.Users)
         {  var groupsUserViewModel = new GroupsUserViewModel
                                      {  Id = user.Id,
                                         WindowsLoginName = user.WindowsLoginName,
                                         Selected = false
                                      };
            groupsGroup.Users.Add(groupsUserViewModel);
         }
      }

      private void InitializeProductFunctions(IGroupsGroupViewModel groupsGroupViewModel)
      {  foreach (var productFunction in productFunctionLoader.GetAvailableProductFunctionsAsExtendedList())
         {  var productFunctionViewModel = productFunctionViewModelFactory.CreateProductFunctionViewModel();
            productFunctionViewModel.Id = productFunction.Id;
            productFunctionViewModel.Label = productFunction.Label;
            // Selection follows each function's Default flag, and Label keeps the raw string while
            // TranslatedLabel holds the resolved one.
            productFunctionViewModel.Selected = productFunction.Default;
            productFunctionViewModel.TranslatedLabel = multisegmentStringResolver.Resolve(productFunction.Label);
            groupsGroupViewModel.ProductFunctions.Add(productFunctionViewModel);
         }
      }
   }
}
