using System.Collections.Generic;

namespace Melrotra.CustomDialog.ContentChooser.ContentChooserSearch
{
	/// <summary>
	/// Orders the search results.
	/// </summary>
	public interface IContentChooserItemViewModelComparer : IComparer<IContentChooserItemViewModel>
	{
	}
}
