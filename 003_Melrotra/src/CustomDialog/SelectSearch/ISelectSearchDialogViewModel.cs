/*
 * Dialog view model that holds the list of TResult items to choose from.
 */
using System.Collections.Generic;

namespace Melrotra.CustomDialog.SelectSearch
{
	public interface ISelectSearchDialogViewModel<TResult> : IDialogViewModel<TResult>
	{
		IList<TResult> ItemsList { get; set; }
	}
}
