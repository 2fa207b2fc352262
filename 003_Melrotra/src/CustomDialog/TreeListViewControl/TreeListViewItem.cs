using System.Windows;
using System.Windows.Controls;

namespace Melrotra.CustomDialog.TreeListViewControl
{
    /// <summary>
    /// A row of a <see cref="TreeListView"/>; its header is shown in the tree's columns.
    /// </summary>
    public class TreeListViewItem : TreeViewItem
    {
        public TreeListViewItem()
        {
            Template = (ControlTemplate)TreeListView.Templates["TreeListViewItemTemplate"];
        }

        /// <summary>
        /// How deep the row lies: 0 for the rows of the tree itself, 1 for their children, ...
        /// </summary>
        public int Level
        {
            get
            {
                var parent = ItemsControlFromItemContainer(this) as TreeListViewItem;
                return parent == null ? 0 : parent.Level + 1;
            }
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new TreeListViewItem();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is TreeListViewItem;
        }
    }
}
