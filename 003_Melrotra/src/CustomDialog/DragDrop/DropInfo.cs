using System.Windows;

namespace Melrotra.CustomDialog.DragDrop
{
    /// <summary>
    /// A drag over a drop target: the dragged data, the item under the pointer, and the effects
    /// the target allows; DragOver sets Effects, DragDropEffects.None refuses the drop.
    /// </summary>
    public class DropInfo
    {
        public DropInfo(object data, object targetItem)
        {
            this.Data = data;
            this.TargetItem = targetItem;
            this.Effects = DragDropEffects.None;
        }

        public object Data { get; private set; }

        public object TargetItem { get; private set; }

        public DragDropEffects Effects { get; set; }
    }
}
