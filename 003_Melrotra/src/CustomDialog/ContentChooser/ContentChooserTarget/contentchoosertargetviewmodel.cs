/*
 * Holds the ordered containers shown on the target side, the currently selected item and the move
 * and remove commands. SelectedItem is set only through HandleSelectedItemChanged, which then
 * raises a change event without arguments, so subscribers read the new value from the property.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Appccelerate.Events;
using Melrotra.CustomDialog.ContentChooser;
using System.Windows.Input;

namespace Melrotra.CustomDialog.ContentChooser.ContentChooserTarget
{
  public class ContentChooserTargetViewModel : IContentChooserTargetViewModel
  {
    public ContentChooserTargetViewModel()
    {
      // An ObservableCollection lets bound views see containers being added or removed.
      ContentContainers = new ObservableCollection<IContentContainerViewModel>();
    }

    public event EventHandler SelectedItemChanged;

    public IList<IContentContainerViewModel> ContentContainers { get; private set; }

    public IContentChooserItemViewModel SelectedItem { get; private set; }

    /// <summary>
    /// Commands are assigned from outside and are not created here.
    /// </summary>
    public ICommand MoveUpCommand { get; set; }

    public ICommand MoveDownCommand { get; set; }

    public ICommand RemoveContentCommand { get; set; }

    public void HandleSelectedItemChanged(object sender, EventArgs<IContentChooserItemViewModel> e)
    {
      SelectedItem = e.Value;

      RaiseSelectedItemChanged();
    }

    private void RaiseSelectedItemChanged()
    {
      if (SelectedItemChanged != null)
      {
        SelectedItemChanged(this, EventArgs.Empty);
      }
    }
  }
}
