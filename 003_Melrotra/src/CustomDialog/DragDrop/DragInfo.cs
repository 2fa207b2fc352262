using System.Windows;

namespace Melrotra.CustomDialog.DragDrop
{
    /// <summary>
    /// What a drag carries: the item it started on, the data handed to the drop target, and the
    /// effects the source allows.
    /// </summary>
    public class DragInfo
    {
        public DragInfo(object sourceItem, object data, DragDropEffects effects)
        {
            this.SourceItem = sourceItem;
            this.Data = data;
            this.Effects = effects;
        }

        public object SourceItem { get; private set; }

        public object Data { get; private set; }

        public DragDropEffects Effects { get; private set; }
    }
}
