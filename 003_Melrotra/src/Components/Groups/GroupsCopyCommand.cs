/*
 * Supplies the groups view model's selected group as the item that the shared base copy command
 * copies through the clipboard interfaces.
 */
using Melrotra.Common.Clipboard;
using Melrotra.Components.Base;

namespace Melrotra.Components.Groups
{
   public class GroupsCopyCommand :
      ComponentCopyCommand<IGroupsGroupViewModel>
   {  private readonly IGroupsViewModel groupsViewModel;

      public GroupsCopyCommand(IGroupsViewModel viewModel, IClipboardMind clipboardMind, IClipboardProvider clipboardProvider)
      :  base(clipboardMind, clipboardProvider)
      {  groupsViewModel = viewModel;
      }

      protected override IGroupsGroupViewModel GetSelectedItem()
      {  return groupsViewModel.SelectedItem;
      }
   }
}
