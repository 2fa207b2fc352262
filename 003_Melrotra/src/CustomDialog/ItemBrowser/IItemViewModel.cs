/*
 * One browsable item, with an id, a display label and a preview bitmap.
 */
namespace Melrotra.CustomDialog.ItemBrowser
{
	using System.Drawing;

	public interface IItemViewModel
    {
        string Id { get; }

	    string Label { get; }

	    Bitmap Preview { get; }
	}
}
