/*
 * Turns a raw search string into the list of filters applied to content items.
 */
using System.Collections.Generic;

namespace Melrotra.CustomDialog.ContentChooser.ContentChooserSearch
{
	public interface ISearchStringParser
	{
		IList<IContentItemFilter> Parse(string searchString);
	}
}
