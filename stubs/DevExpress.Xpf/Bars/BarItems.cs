// Plain stand-in for the DevExpress bar items that customize a grid's context menu.
namespace DevExpress.Xpf.Bars
{
    using System;

    /// <summary>
    ///   A change made to a menu before it opens: adds, removes or separates items.
    /// </summary>
    public interface IControllerAction
    {
    }

    /// <summary>
    ///   Arguments of a click on a bar item.
    /// </summary>
    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item)
        {
            this.Item = item;
        }

        public BarItem Item { get; private set; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>
    ///   A named menu entry with its content.
    /// </summary>
    public abstract class BarItem : IControllerAction
    {
        public string Name { get; set; }

        public object Content { get; set; }
    }

    /// <summary>
    ///   A menu entry that raises <see cref="ItemClick"/> when clicked.
    /// </summary>
    public class BarButtonItem : BarItem
    {
        public event ItemClickEventHandler ItemClick;

        /// <summary>
        ///   Raises <see cref="ItemClick"/>, as a click on the item's menu entry does.
        /// </summary>
        public void PerformClick()
        {
            var handler = this.ItemClick;
            if (handler != null)
            {
                handler(this, new ItemClickEventArgs(this));
            }
        }
    }

    /// <summary>
    ///   Adds a separator line to the menu.
    /// </summary>
    public class BarItemLinkSeparator : IControllerAction
    {
    }

    /// <summary>
    ///   Removes the item with the name <see cref="ItemName"/> from the menu, if it has one.
    /// </summary>
    public class RemoveBarItemAndLinkAction : IControllerAction
    {
        public string ItemName { get; set; }
    }
}
