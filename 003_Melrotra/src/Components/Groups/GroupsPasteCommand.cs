using System.Linq;
using Melrotra.Common;
using Melrotra.Common.Clipboard;
using Melrotra.Components.Base;
using Melrotra.Components.Tree;

namespace Melrotra.Components.Groups
{
   /// <summary>
   /// Pastes a copied group after the selected one, or as the last group when none is selected.
   /// </summary>
   public class GroupsPasteCommand :
      ComponentTreeViewPasteCommand<GroupsViewModel, IGroupsViewModel, GroupsGroupViewModel, IGroupsBaseViewModel>
   {  private readonly IGroupsViewModel groupsViewModel;

      public GroupsPasteCommand(IGroupsViewModel viewModel, IClipboardMind clipboardMind, IClipboardProvider clipboardProvider, IViewModelRestorer viewModelRestorer, IElementAdder elementAdder)
      :  base(clipboardMind, clipboardProvider, viewModelRestorer, elementAdder)
      {  groupsViewModel = viewModel;
      }

      /// <summary>
      /// Group names must be unique, so the copy's name gets the first number that no sibling has:
      /// a copy of "Designers" becomes "Designers2".
      /// </summary>
      protected override void SetUiValuesUnique(ITreeNodeViewModel parentViewModel, IGroupsBaseViewModel copiedViewModel)
      {  var copiedGroup = copiedViewModel.CastTo<IGroupsGroupViewModel>();
         var names = parentViewModel.Children.Cast<IGroupsGroupViewModel>().Select(group => group.ValidatedGroupName.Value).ToList();
         var name = copiedGroup.ValidatedGroupName.Value;
         var uniqueName = name;
         for (var number = 2; names.Contains(uniqueName); number++)
         {  uniqueName = name + number;
         }
         copiedGroup.ValidatedGroupName.Value = uniqueName;
      }

      /// <summary>
      /// Without a selected group the root stands for the selection, so the paste appends.
      /// </summary>
      protected override IGroupsBaseViewModel GetSelectedItem()
      {  return groupsViewModel.SelectedItem ?? (IGroupsBaseViewModel)groupsViewModel;
      }
   }
}
