/*
 * Receives the drag-over updates and the final drop, each described by drop info.
 */
namespace Melrotra.CustomDialog.DragDrop
{
	public interface IDropTarget
	{
		void DragOver(DropInfo dropInfo);
		void Drop(DropInfo dropInfo);
	}
}
