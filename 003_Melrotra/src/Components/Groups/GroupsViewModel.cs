using System.ComponentModel;
using System.Linq;
using Melrotra.Components.Tree;
using Melrotra.Validation;

namespace Melrotra.Components.Groups
{
   /// <summary>
   /// The root of the groups tree: its children are the groups, one of which may be selected.
   /// </summary>
   public class GroupsViewModel :
      TreeNodeViewModel,
      IGroupsViewModel
   {  private static readonly PropertyChangedEventArgs SelectedItemChanged = CreatePropertyChangedEventArgs<GroupsViewModel>(x => x.SelectedItem);
      private IGroupsGroupViewModel selectedItem;

      /// <summary>
      /// Raises PropertyChanged, so the detail view follows the selection.
      /// </summary>
      public IGroupsGroupViewModel SelectedItem
      {  get
         {  return selectedItem;
         }
         set
         {  selectedItem = value;
            OnPropertyChanged(SelectedItemChanged);
         }
      }

      /// <summary>
      /// The worst level of the groups.
      /// </summary>
      public override ValidationLevel ValidationLevel
      {  get
         {  return Children.Select(group => group.ValidationLevel).DefaultIfEmpty(ValidationLevel.Default).Max();
         }
      }

      public override bool CanHaveChildren
      {  get
         {  return true;
         }
      }

      /// <summary>
      /// The root is never copied, so it keeps its Id.
      /// </summary>
      public override void EnsureUniqueness()
      {
      }
   }
}
