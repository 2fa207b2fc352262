/*
 * Holds the selection and the expanded nodes of one tree view, with non-null defaults.
 */
using System.Collections.Generic;

namespace Melrotra.Solution
{
    public class TreeNavigatedViewModelSettings : ITreeNavigatedViewModelSettings
    {
        public TreeNavigatedViewModelSettings()
        {
            SelectedItem = string.Empty;
            // The list has a private setter, so loaders fill it in place rather than replacing it.
            ExpandedItems = new List<string>();
        }

        public string SelectedItem { get; set; }
        public IList<string> ExpandedItems { get; private set; }
    }
}
