/*
 * Presenter for the chooser's source side. It is initialized with the data item roots to show and
 * a string filter for their items.
 */
using System.Collections.Generic;
using Melrotra.PatternBase;
using Melrotra.Solution;

namespace Melrotra.CustomDialog.ContentChooser.ContentChooserSource
{
	public interface IContentChooserSourcePresenter : IPresenter
	{
		void Initialize(IEnumerable<IDataItem> chooserRoots, string itemsFilter);
	}
}
