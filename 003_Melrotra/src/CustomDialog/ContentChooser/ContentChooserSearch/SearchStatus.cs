/*
 * The two states a content chooser search can report: still running or finished.
 */
namespace Melrotra.CustomDialog.ContentChooser.ContentChooserSearch
{
	public enum SearchStatus
	{
		SearchInProgress,
		SearchFinished
	}
}
