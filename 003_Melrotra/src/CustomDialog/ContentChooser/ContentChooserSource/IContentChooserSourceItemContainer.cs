/*
 * A chooser source node that holds a list of child item view models.
 */
using System.Collections.Generic;

namespace Melrotra.CustomDialog.ContentChooser.ContentChooserSource
{
	public interface IContentChooserSourceItemContainer
	{
		IList<IContentChooserItemViewModel> Children { get; }
	}
}
