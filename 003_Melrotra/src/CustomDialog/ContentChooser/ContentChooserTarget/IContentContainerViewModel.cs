/*
 * A list of chooser items that also carries a caption and an insert position given as a string.
 */
using System.Collections.Generic;

namespace Melrotra.CustomDialog.ContentChooser.ContentChooserTarget
{
	public interface IContentContainerViewModel : IList<IContentChooserItemViewModel>
	{
		string InsertPosition { get; set; }

		string Caption { get; set; }
	}
}
