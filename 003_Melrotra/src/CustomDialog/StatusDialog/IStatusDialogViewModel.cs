/*
 * Status dialog state: a title, taskbar visibility, major and minor step texts, whether the dialog
 * may close, and an integer progress, together with show and close calls.
 */
namespace Melrotra.CustomDialog.StatusDialog
{
	public interface IStatusDialogViewModel
	{
		string Title { get; set; }
		bool ShowInTaskbar { get; set; }
		string MajorStepText { get; set; }
		string MinorStepText { get; set; }
		bool DialogCanClose { get; set; }
		int Progress { get; set; }

		void ShowDialog();

		void CloseDialog();
	}
}
