using System.Collections.Generic;
using System.Linq;
using Appccelerate.EventBroker;
using Appccelerate.EventBroker.Handlers;
using Appccelerate.Events;
using Melrotra.Localization;
using Melrotra.Solution.UserManagementContainer;

namespace Melrotra.Components.Groups
{
   /// <summary>
   /// Shows the solution's groups with their users and product functions, and writes them back.
   /// The users component edits the same memberships, so only the component in front writes: this
   /// one when it is saved while shown, and when another component is selected after it.
   /// </summary>
   public class GroupsPresenter :
      ComponentPresenter
   {  private readonly IGroupsViewModel viewModel;
      private readonly IUserManagement userManagement;
      private readonly IUserManagementValidator userManagementValidator;
      private readonly IProductFunctionLoader productFunctionLoader;
      private readonly IProductFunctionViewModelFactory productFunctionViewModelFactory;
      private readonly IMultisegmentStringResolver multisegmentStringResolver;
      private bool isInFront;

      public GroupsPresenter(
         IGroupsViewModel viewModel,
         IUserManagement userManagement,
         IUserManagementValidator userManagementValidator,
         IProductFunctionLoader productFunctionLoader,
         IProductFunctionViewModelFactory productFunctionViewModelFactory,
         IMultisegmentStringResolver multisegmentStringResolver)
      {  this.viewModel = viewModel;
         this.userManagement = userManagement;
         this.userManagementValidator = userManagementValidator;
         this.productFunctionLoader = productFunctionLoader;
         this.productFunctionViewModelFactory = productFunctionViewModelFactory;
         this.multisegmentStringResolver = multisegmentStringResolver;
      }

      /// <summary>
      /// Leaving for another component hands the edits on to the user management, which that
      /// component shows.
      /// </summary>
      [EventSubscription("topic://Navigation.ComponentSelected", typeof(OnPublisher))]
      public void HandleComponentSelected(object sender, EventArgs<IComponent> e)
      {  if (isInFront && e.Value.IdName != GroupsModule.ModuleName)
         {  Save();
            isInFront = false;
         }
      }

      /// <summary>
      /// The groups are built anew from the user management on every Show.
      /// </summary>
      public override void Show()
      {  viewModel.SelectedItem = null;
         viewModel.Children.Clear();
         foreach (var group in userManagement.Groups)
         {  var groupViewModel = CreateGroupViewModel(group);
            groupViewModel.Parent = viewModel;
            viewModel.Children.Add(groupViewModel);
         }
         isInFront = true;
         Validate();
      }

      public override void Save()
      {  if (isInFront)
         {  WriteGroups();
         }
         Validate();
      }

      private IGroupsGroupViewModel CreateGroupViewModel(IGroup group)
      {  var groupViewModel = new GroupsGroupViewModel
                             {  Id = group.Id
                             };
         groupViewModel.ValidatedGroupName.Value = group.GroupName;
         foreach (var user in userManagement.Users)
         {  groupViewModel.Users.Add(new GroupsUserViewModel
                                     {  Id = user.Id,
                                        WindowsLoginName = user.WindowsLoginName,
                                        Selected = user.RelatedGroups.Contains(group)
                                     });
         }
         foreach (var productFunction in productFunctionLoader.GetAvailableProductFunctionsAsExtendedList())
         {  var productFunctionViewModel = productFunctionViewModelFactory.CreateProductFunctionViewModel();
            productFunctionViewModel.Id = productFunction.Id;
            productFunctionViewModel.Label = productFunction.Label;
            productFunctionViewModel.Selected = group.ProductFunctions.ContainsKey(productFunction.Id);
            productFunctionViewModel.TranslatedLabel = multisegmentStringResolver.Resolve(productFunction.Label);
            groupViewModel.ProductFunctions.Add(productFunctionViewModel);
         }
         return groupViewModel;
      }

      /// <summary>
      /// The groups replace the user management's in their order, keeping the objects of those that
      /// were there; each user then belongs to the groups that tick it.
      /// </summary>
      private void WriteGroups()
      {  var groups = new List<IGroup>();
         var groupViewModels = viewModel.Children.Cast<IGroupsGroupViewModel>().ToList();
         foreach (var groupViewModel in groupViewModels)
         {  var group = userManagement.Groups.FirstOrDefault(existing => existing.Id == groupViewModel.Id) ?? new Group { Id = groupViewModel.Id };
            group.GroupName = groupViewModel.ValidatedGroupName.Value;
            group.ProductFunctions = groupViewModel.ProductFunctions.Where(productFunction => productFunction.Selected).ToDictionary(productFunction => productFunction.Id, productFunction => productFunction.Label);
            groups.Add(group);
         }
         userManagement.Groups = groups;
         foreach (var user in userManagement.Users)
         {  user.RelatedGroups.Clear();
            for (var index = 0; index < groups.Count; index++)
            {  if (groupViewModels[index].Users.Any(member => member.Id == user.Id && member.Selected))
               {  user.RelatedGroups.Add(groups[index]);
               }
            }
         }
      }

      /// <summary>
      /// Each name is checked by its group's rules; the names that occur more than once also get
      /// the uniqueness result.
      /// </summary>
      private void Validate()
      {  var validationPairs = new List<ValidationPair>();
         foreach (var groupViewModel in viewModel.Children.Cast<IGroupsGroupViewModel>())
         {  var group = userManagement.Groups.FirstOrDefault(existing => existing.Id == groupViewModel.Id);
            if (group == null)
            {  continue;
            }
            validationPairs.Add(new ValidationPair(groupViewModel.ValidatedGroupName, group.GroupNameOnlyAllowsAlphaNumericDescriptor));
            if (userManagement.Groups.Count(other => other.GroupName == group.GroupName) > 1)
            {  validationPairs.Add(new ValidationPair(groupViewModel.ValidatedGroupName, userManagement.UniqueGroupsDescriptor));
            }
         }
         EvaluateValidationResults(userManagementValidator.Validate(), validationPairs);
      }
   }
}
