/*
 * Select-search view that takes a typed view model; ShowDialog returns a nullable bool.
 */
namespace Melrotra.CustomDialog.SelectSearch
{
	public interface ISelectSearchDialogView
	{
		bool? ShowDialog();

		void SetViewModel<TResult>(ISelectSearchDialogViewModel<TResult> viewModel);
	}
}
