/*
 * A WPF control that shows content-chooser items in a two-column tree list bound to the view model
 * passed to the constructor, and turns tree interactions into typed events. Each tree selection
 * change is stored and raised both as a general item event and as a previewable-item event.
 * Regaining focus raises both again with the stored item. Double-clicking a non-folder previewable
 * item raises the double-click event, and expanding a folder node is published on the event broker
 * topic. The two column widths are written to and read from an XML settings element.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Appccelerate.EventBroker;
using Melrotra.CustomDialog.TreeListViewControl;
using Melrotra.Localization;
using Melrotra.PatternBase;
using Melrotra.Common;

namespace Melrotra.CustomDialog.ContentChooser.ContentChooserSource
{
   /// <summary>
   /// Interaction logic for ContentChooserSourceView.xaml
   /// </summary>
   public partial class ContentChooserSourceView : UserControl, IContentChooserSourceView, IUiElementSavableSettings
   {
      /// <summary>
      /// Last item selected in the tree, resent by HandleGotFocus; it is null until the first
      /// selection change.
      /// </summary>
      private IContentChooserItemViewModel selectedItem;

      public ContentChooserSourceView(IContentChooserSourceViewModel viewModel)
      {
         InitializeComponent();
         DataContext = viewModel;
      }

      public event EventHandler<Appccelerate.Events.EventArgs<IContentChooserItemViewModel>> ContentItemDoubleClicked;
      public event EventHandler<Appccelerate.Events.EventArgs<IContentChooserItemViewModel>> SelectedItemChanged;
      public event EventHandler<Appccelerate.Events.EventArgs<IPreviewableContentChooserItemViewModel>> SelectedPreviewableItemChanged;
      [EventPublication("topic://ContentChooserSource/ItemExpanded")]
      public event EventHandler<Appccelerate.Events.EventArgs<IContentChooserSourceFolderViewModel>> ContentChooserSourceItemExpanded;

      #region IUiElementSavableSettings implementation
      public UserControl AsUserControl
      {
         get { return this; }
      }

      public string GetUiElementId
      {
         get { return Name; }
      }

      /// <summary>
      /// Widths are rounded to integers by Convert.ToInt32 and stored as text under Width1 and
      /// Width2, the same names SetSettings reads; the tree must have at least two columns.
      /// </summary>
      public void GetSettings(System.Xml.Linq.XElement settings)
      {
         settings.SetElementValue("Width1", Convert.ToInt32(sourceTreeListView.Columns[0].Width).ToString());
         settings.SetElementValue("Width2", Convert.ToInt32(sourceTreeListView.Columns[1].Width).ToString());
      }

      public void SetSettings(System.Xml.Linq.XElement settings)
      {
         sourceTreeListView.Columns[0].Width = settings.GetChildElementValueAsIntDefaultZero("Width1");
         sourceTreeListView.Columns[1].Width  = settings.GetChildElementValueAsIntDefaultZero("Width2");
     }
      #endregion

      private void HandleSourceTreeViewSelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<Object> e)
      {
         // The item is stored before raising, so a later focus event resends this same selection.
         selectedItem = e.NewValue.CastTo<IContentChooserItemViewModel>();
         RaiseSelectedItemChanged(selectedItem);
      }

      private void HandleTreeViewItemExpanded(object sender, RoutedEventArgs eventArgs)
      {
         // OriginalSource is used because, for a routed event, it is the element that raised
         // Expanded, while sender may be a containing element.
         var treeViewItem = eventArgs.OriginalSource.CastTo<TreeViewItem>();
         RaiseContentChooserSourceItemExpanded(treeViewItem);
      }

      private void RaiseContentChooserSourceItemExpanded(TreeViewItem item)
      {
         // Only nodes whose header is a folder view model are published; expanding any other node
         // raises nothing.
         if (ContentChooserSourceItemExpanded != null && item.Header is IContentChooserSourceFolderViewModel)
         {
            ContentChooserSourceItemExpanded(this, new Appccelerate.Events.EventArgs<IContentChooserSourceFolderViewModel>(item.Header.CastTo<IContentChooserSourceFolderViewModel>()));
         }
      }

      private void HandleItemDoubleClick(object sender, MouseButtonEventArgs e)
      {
         var treeViewItem = sender.CastTo<TreeViewItem>();
         if (treeViewItem.Header is IPreviewableContentChooserItemViewModel)
         {
            var contentChooserSourceItemViewModel = treeViewItem.Header.CastTo<IPreviewableContentChooserItemViewModel>();

            // Folders and headers that are not previewable are ignored, so only leaf content
            // raises ContentItemDoubleClicked.
            if (ContentItemDoubleClicked != null && !contentChooserSourceItemViewModel.IsFolder)
            {
               ContentItemDoubleClicked(this, new Appccelerate.Events.EventArgs<IContentChooserItemViewModel>(contentChooserSourceItemViewModel));
            }
         }
      }

      private void HandleGotFocus(object sender, RoutedEventArgs e)
      {
         RaiseSelectedItemChanged(selectedItem);
      }

      private void RaiseSelectedItemChanged(IContentChooserItemViewModel contentChooserSourceItemViewModel)
      {
         if (SelectedItemChanged != null)
         {
            SelectedItemChanged(this, new Appccelerate.Events.EventArgs<IContentChooserItemViewModel>(contentChooserSourceItemViewModel));
         }
         // Listeners of the previewable event are notified on every change: a non-previewable
         // selection sends null instead of skipping the event, so SelectedItemChanged carries the
         // item while SelectedPreviewableItemChanged carries null.
         if (SelectedPreviewableItemChanged != null)
         {
            if (contentChooserSourceItemViewModel is IPreviewableContentChooserItemViewModel)
            {
               SelectedPreviewableItemChanged(this, new Appccelerate.Events.EventArgs<IPreviewableContentChooserItemViewModel>(contentChooserSourceItemViewModel.CastTo<IPreviewableContentChooserItemViewModel>()));
            }
            else
            {
               SelectedPreviewableItemChanged(this, new Appccelerate.Events.EventArgs<IPreviewableContentChooserItemViewModel>(null));
            }
         }
      }
   }
}
