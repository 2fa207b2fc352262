/*
 * Presenter for the chooser's target side, initialized with the list of content containers it
 * shows.
 */
using System.Collections.Generic;
using Melrotra.PatternBase;

namespace Melrotra.CustomDialog.ContentChooser.ContentChooserTarget
{
	public interface IContentChooserTargetPresenter : IPresenter
	{
		void Initialize(IList<IContentContainer> contentContainers);
	}
}
