/*
 * Dialog presenter for the item browser, initialized with the connector it browses.
 */
using Melrotra.Connectors;
using Melrotra.PatternBase;

namespace Melrotra.CustomDialog.ItemBrowser
{
	public interface IItemBrowserDialogPresenter : IDialogControlPresenter
	{
		void Initialize(IConnector connector);
	}
}
