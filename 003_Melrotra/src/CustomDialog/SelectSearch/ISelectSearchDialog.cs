/*
 * Dialog for choosing one item of type TResult: SetItems supplies the candidates and Show returns
 * the choice.
 */
using System.Collections.Generic;

namespace Melrotra.CustomDialog.SelectSearch
{
	public interface ISelectSearchDialog<TResult> : IDialog<TResult>
	{
		void SetItems(IList<TResult> items);

		TResult Show();
	}
}
