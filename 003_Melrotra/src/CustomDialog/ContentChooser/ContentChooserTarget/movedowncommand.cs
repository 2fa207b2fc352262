/*
 * Moves the selected item one step down within its container. At the end of a container it moves
 * to the front of the next container instead. CanExecute depends only on whether there is a
 * selection, and HandleSelectedItemChanged re-raises CanExecuteChanged so bound controls query it
 * again. After each Execute the moved item is passed to ReselectItemEvent so it can be selected
 * again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Appccelerate.Events;
using Melrotra.CustomDialog.ContentChooser;
using Melrotra.Common.ListExtensions;

namespace Melrotra.CustomDialog.ContentChooser.ContentChooserTarget
{
  public class MoveDownCommand : IMoveDownCommand
  {
    private readonly IContentChooserTargetViewModel contentChooserTargetViewModel;

    public MoveDownCommand(IContentChooserTargetViewModel contentChooserTargetViewModel)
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

          // Example: containers A=[x,y] and B=[z] with y selected. Index 1 is the last index in A,
          // and A is not the last container, so B becomes [y,z] and A becomes [x]. The last item
          // of the last container falls through to MoveDown instead.
          if (indexOfCCT == ccTarget.Count - 1 && indexOfContentContainers < contentContainers.Count - 1)
          {
            // Inserting before removing keeps the item referenced by a container throughout the
            // move.
            contentContainers[indexOfContentContainers + 1].Insert(0, theOne);

            ccTarget.Remove(theOne);
            // Break is needed because the next container now contains the item, and the loop would
            // otherwise find it there and move it again.
            break;
          }

          ccTarget.MoveDown(theOne);
        }
      }

      // Raised after the loop even when no container held the item.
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
