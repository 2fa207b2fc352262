/*
 * Removes the selected group from the groups list, and CanExecute requires at least one group and
 * a selection.
 */
using Melrotra.PatternBase;

namespace Melrotra.Components.Groups
{
   public class DeleteGroupCommand :
      IRibbonCommand
   {  private readonly IGroupsViewModel viewModel;

      public DeleteGroupCommand(IGroupsViewModel viewModel)
      {  this.viewModel = viewModel;
      }

      private bool HasGroups
      {  get
         {  return viewModel.Children.Count > 0;
         }
      }

      private bool IsGroupSelected
      {  get
         {  return viewModel.SelectedItem != null;
         }
      }

      public void Execute()
      {  DeleteGroup();
      }

      public bool CanExecute()
      {  return HasGroups && IsGroupSelected;
      }

      private void DeleteGroup()
      {  int indexOfGroupToDelete = viewModel.Children.IndexOf(viewModel.SelectedItem);
         viewModel.SelectedItem = null;
         viewModel.Children.RemoveAt(indexOfGroupToDelete);
      }
   }
}
