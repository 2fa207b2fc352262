/*
 * Holds one group node of the groups tree, with its user entries, its product function entries and
 * its validated name, as a leaf node that cannot have children.
 */
using System;
using System.Collections.ObjectModel;
using Melrotra.Components.Tree;
using Melrotra.Validation;

namespace Melrotra.Components.Groups
{
   [Serializable]
   public class GroupsGroupViewModel :
      TreeNodeViewModel,
      IGroupsGroupViewModel
   {  public GroupsGroupViewModel()
      {  Users = new ObservableCollection<IGroupsUserViewModel>();
         ProductFunctions = new ObservableCollection<IProductFunctionViewModel>();
         // A new group starts with an empty name, which keeps AddGroupCommand.CanExecute false
         // until the group is named.
         ValidatedGroupName = new ValidatableValue<string> {Value = String.Empty};
      }

      public ObservableCollection<IGroupsUserViewModel> Users
      {  get;
         set;
      }

      public ObservableCollection<IProductFunctionViewModel> ProductFunctions
      {  get;
         set;
      }

      public ValidatableValue<string> ValidatedGroupName
      {  get;
         set;
      }

      public override ValidationLevel ValidationLevel
      {  get
         {  return ValidatedGroupName.ValidationLevel;
         }
      }

      public override bool CanHaveChildren
      {  get
         {  return false;
         }
      }

      /// <summary>
      /// Replaces Id with a new Guid string, discarding the old one.
      /// </summary>
      public override void EnsureUniqueness()
      {  Id = Guid.NewGuid().ToString();
      }
   }
}
