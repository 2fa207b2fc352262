/*
 * Item browser view model: a list of items, a search string with a command that runs the search,
 * and the selected item.
 */
using System.Collections.Generic;
using System.Windows.Input;

namespace Melrotra.CustomDialog.ItemBrowser
{
	public interface IItemBrowserDialogViewModel
	{
		IList<IItemViewModel> ItemsList { get; }

		ICommand SearchCommand { get; set; }

		string SearchString { get; set; }

		IItemViewModel SelectedItem { get; set; }
	}
}
