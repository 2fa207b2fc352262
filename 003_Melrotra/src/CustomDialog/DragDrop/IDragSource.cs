/*
 * An object that can begin a drag, given the drag info that describes it.
 */
namespace Melrotra.CustomDialog.DragDrop
{
	public interface IDragSource
	{
		void StartDrag(DragInfo dragInfo);
	}
}
