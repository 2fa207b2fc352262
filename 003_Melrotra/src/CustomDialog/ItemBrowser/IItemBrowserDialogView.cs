/*
 * Item browser view, initialized with the view model it displays.
 */
using Melrotra.PatternBase;

namespace Melrotra.CustomDialog.ItemBrowser
{
	public interface IItemBrowserDialogView : IView
	{
		void Initialize(IItemBrowserDialogViewModel itemBrowserDialogViewModel);
	}
}
