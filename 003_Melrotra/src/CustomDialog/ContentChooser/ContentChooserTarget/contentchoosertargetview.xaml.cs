/*
 * Connects a two-column tree list to the rest of the dialog by turning WPF selection, focus,
 * Delete-key and drop events into typed events that carry content chooser item view models. The
 * last selected item is cached in a field, so a focus change can announce the same selection
 * again. Selection can also be pushed back into the tree from outside by searching its generated
 * containers. The widths of the first two columns are written to and read from an XML settings
 * element.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Xml.Linq;
using Appccelerate.Events;
using Melrotra.CustomDialog.TreeListViewControl;
using Melrotra.PatternBase;
using Melrotra.Common;

namespace Melrotra.CustomDialog.ContentChooser.ContentChooserTarget
{
  public partial class ContentChooserTargetView : UserControl, IContentChooserTargetView, IUiElementSavableSettings
  {
    /// <summary>
    /// Last item reported by the tree, or null when the selected node is not an
    /// IContentChooserItemViewModel; HandleGotFocus re-announces it.
    /// </summary>
    private IContentChooserItemViewModel selectedItem;

    public ContentChooserTargetView(IContentChooserTargetViewModel viewModel)
    {
      InitializeComponent();
      DataContext = viewModel;
    }

    public event EventHandler<EventArgs> DeleteKeyPressed;

    public event EventHandler<EventArgs<IContentChooserItemViewModel>> SelectedItemChanged;

    public event EventHandler<EventArgs<IPreviewableContentChooserItemViewModel>> SelectedPreviewableItemChanged;

    public event EventHandler<EventArgs<IContentChooserItemViewModel>> ItemDropped;

    public UserControl AsUserControl
    {
      get { return this; }
    }

    public string GetUiElementId
    {
      get { return Name; }
    }

    /// <summary>
    /// Same handler shape as the commands' ReselectItemEvent, so an item can be selected again in
    /// the tree after it has been moved.
    /// </summary>
    public void HandleSelectItem(object sender, EventArgs<IContentChooserItemViewModel> e)
    {
      SetSelected(targetTreeListView, e.Value);
    }

    /// <summary>
    /// Widths are stored as whole numbers: Convert.ToInt32 rounds a double such as 120.6 to 121,
    /// and a width of 120.5 rounds to the even value 120.
    /// </summary>
    public void GetSettings(XElement settings)
    {
      settings.SetElementValue("Width1", Convert.ToInt32(targetTreeListView.Columns[0].Width).ToString());
      settings.SetElementValue("Width2", Convert.ToInt32(targetTreeListView.Columns[1].Width).ToString());
    }

    /// <summary>
    /// Column order must match GetSettings: Width1 goes to the first column and Width2 to the
    /// second.
    /// </summary>
    public void SetSettings(XElement settings)
    {
      targetTreeListView.Columns[0].Width = settings.GetChildElementValueAsIntDefaultZero("Width1");
      targetTreeListView.Columns[1].Width = settings.GetChildElementValueAsIntDefaultZero("Width2");
    }

    /// <summary>
    /// A selected node of any other type clears the cache, so listeners receive null rather than
    /// the previous item.
    /// </summary>
    private void HandleViewSelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
    {
      if (e.NewValue is IContentChooserItemViewModel)
      {
        selectedItem = e.NewValue.CastTo<IContentChooserItemViewModel>();
      }
      else
      {
        selectedItem = null;
      }

      RaiseSelectedItemChanged(selectedItem);
    }

    /// <summary>
    /// Listeners hear the cached selection again when the control regains focus, even if it has not
    /// changed.
    /// </summary>
    private void HandleGotFocus(object sender, RoutedEventArgs e)
    {
      RaiseSelectedItemChanged(selectedItem);
    }

    private void HandleKeyDown(object sender, KeyEventArgs e)
    {
      if (DeleteKeyPressed != null && e.Key == Key.Delete)
      {
        DeleteKeyPressed(this, EventArgs.Empty);
      }
    }

    private void RaiseSelectedItemChanged(IContentChooserItemViewModel contentChooserItemViewModel)
    {
      if (SelectedItemChanged != null)
      {
        this.SelectedItemChanged(this, new EventArgs<IContentChooserItemViewModel>(contentChooserItemViewModel));
      }
      // A non-previewable item is reported as null, so a preview listener can clear what it shows.
      if (SelectedPreviewableItemChanged != null)
      {
        if (contentChooserItemViewModel is IPreviewableContentChooserItemViewModel)
        {
          SelectedPreviewableItemChanged(this, new EventArgs<IPreviewableContentChooserItemViewModel>(contentChooserItemViewModel.CastTo<IPreviewableContentChooserItemViewModel>()));
        }
        else
        {
          SelectedPreviewableItemChanged(this, new EventArgs<IPreviewableContentChooserItemViewModel>(null));
        }
      }
    }

    private void TreeListViewHandleDrop(object sender, DragEventArgs e)
    {
      if (ItemDropped != null)
      {
        // Reads the dragged object stored under the "melrotra.CustomDialog" data format.
        var target = e.Data.GetData("melrotra.CustomDialog").CastTo<IContentChooserItemViewModel>();
        ItemDropped(this, new EventArgs<IContentChooserItemViewModel>(target));
      }
    }

    /// <summary>
    /// Depth-first search that returns true once the child's container is found, focused and
    /// selected.
    /// </summary>
    private bool SetSelected(ItemsControl parent, object child)
    {
      if (parent == null || child == null)
      {
        return false;
      }

      // ContainerFromItem returns null for items whose containers have not been generated, such as
      // those under collapsed nodes.
      TreeViewItem tviChild = parent.ItemContainerGenerator.ContainerFromItem(child) as TreeViewItem;
      if (tviChild != null)
      {
        tviChild.Focus();
        return tviChild.IsSelected = true;
      }

      if (parent.Items.Count > 0)
      {
        foreach (object item in parent.Items)
        {
          ItemsControl currChildContainer = parent.ItemContainerGenerator.ContainerFromItem(item) as ItemsControl;
          // An item without a generated container yields a null parent, which ends that branch
          // with false.
          if (SetSelected(currChildContainer, child))
          {
            return true;
          }
        }
      }
      return false;
    }
  }
}
