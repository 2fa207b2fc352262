/*
 * A previewable chooser item found by search, which also exposes the property key/value pairs it
 * was found in.
 */
using System.Collections.Generic;

namespace Melrotra.CustomDialog.ContentChooser.ContentChooserSearch
{
	public interface IPreviewableContentChooserSearchResultItemViewModel : IPreviewableContentChooserItemViewModel
	{
		IList<KeyValuePair<string, string>> FoundInProperties { get; }
	}
}
