/*
 * Moves the selected item one step up within its container. At the front of a container it moves
 * to the end of the previous container instead. Like the down command, it can execute whenever an
 * item is selected. It re-raises CanExecuteChanged on selection changes and reports the moved item
 * through ReselectItemEvent so the view can select it again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Appccelerate.Events;
using Melrotra.CustomDialog.ContentChooser;
using Melrotra.Common.ListExtensions;

namespace Melrotra.CustomDialog.ContentChooser.ContentChooserTarget
{
  public class MoveUpCommand : IMoveUpCommand
  {
    private readonly IContentChooserTargetViewModel contentChooserTargetViewModel;

    public MoveUpCommand(IContentChooserTargetViewModel contentChooserTargetViewModel)
    {
      this.contentChooserTargetViewModel = contentChooserTargetViewModel;
    }

    public event EventHandler CanExecuteChanged;
    public event EventHandler<EventArgs<IContentChooserItemViewModel>> ReselectItemEvent;

    public void Execute(object parameter)
    {
      var theOne = contentChooserTargetViewModel.SelectedItem;
      var contentContainers = contentChooserTargetViewModel.ContentContainers;

      foreach (var ccTarget in contentContainers)
      {
        if (ccTarget.Contains(theOne))
        {
          var indexOfContentContainers = contentContainers.IndexOf(ccTarget);
          var indexOfCCT = ccTarget.IndexOf(theOne);

          // Example: containers A=[x,y] and B=[z] with z selected. Index 0 in B and B's index 1 >
          // 0 make A become [x,y,z] and B become empty. The first item of the first container
          // falls through to MoveUp instead.
          if (indexOfCCT == 0 && indexOfContentContainers > 0)
          {
            contentContainers[indexOfContentContainers - 1].Add(theOne);

            ccTarget.Remove(theOne);
            // Leaves the loop once the item has changed containers, so no later container is
            // handled in the same Execute.
            break;
          }

          ccTarget.MoveUp(theOne);
        }
      }

      // The item is reported even if it was not found in any container.
      RaiseReselectItemEvent(theOne);
    }

    public bool CanExecute(object parameter)
    {
      return contentChooserTargetViewModel.SelectedItem != null;
    }

    public void HandleSelectedItemChanged(object sender, EventArgs<IContentChooserItemViewModel> e)
    {
      if (CanExecuteChanged != null)
      {
        CanExecuteChanged(this, EventArgs.Empty);
      }
    }

    private void RaiseReselectItemEvent(IContentChooserItemViewModel selectedItem)
    {
      if (ReselectItemEvent != null)
      {
        ReselectItemEvent(this, new EventArgs<IContentChooserItemViewModel>(selectedItem));
      }
    }
  }
}
