/*
 * Holds the selected item and the expanded items of a tree view as strings.
 */
using System.Collections.Generic;

namespace Melrotra.Solution
{
	public interface ITreeNavigatedViewModelSettings
	{
		string SelectedItem { get; set; }

		IList<string> ExpandedItems { get; }
	}
}
