/*
 * Creates a select-search dialog for whatever result type the caller names.
 */
namespace Melrotra.CustomDialog.SelectSearch
{
	public interface ISelectSearchDialogFactory
	{
		ISelectSearchDialog<TResult> CreateSelectSearchDialog<TResult>();
	}
}
