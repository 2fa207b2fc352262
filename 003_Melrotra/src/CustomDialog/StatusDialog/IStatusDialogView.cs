/*
 * Status dialog view that can be shown and closed again from code.
 */
namespace Melrotra.CustomDialog.StatusDialog
{
	public interface IStatusDialogView
	{
		bool? ShowDialog();

		void CloseDialog();
	}
}
