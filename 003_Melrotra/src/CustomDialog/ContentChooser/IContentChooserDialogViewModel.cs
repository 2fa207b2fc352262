using System;
using System.Windows.Controls;
using System.Windows.Input;
using Appccelerate.Events;

namespace Melrotra.CustomDialog.ContentChooser
{
    /// <summary>
    /// State of the content chooser dialog: four settable user controls for its source, search
    /// results, target and preview regions, the selected previewable item with a change event, the
    /// use-content and clear-search commands, and the search text and flags.
    /// </summary>
    public interface IContentChooserDialogViewModel
    {
        event EventHandler<EventArgs<IPreviewableContentChooserItemViewModel>> SelectedPreviewableItemChanged;

        UserControl ContentChooserSource { get; set; }
        UserControl ContentChooserSearchResults { get; set; }
        UserControl ContentChooserTarget { get; set; }
        UserControl ContentChooserPreview { get; set; }
        IPreviewableContentChooserItemViewModel SelectedPreviewableItem { get; set; }
        ICommand UseContentCommand { get; set; }
        ICommand PerformClearSearchCommand { get; set; }
        /// <summary>
        /// The clear-search command's image is kept here as a string, beside the command itself.
        /// </summary>
        string PerformClearSearchImage { get; set; }
        string SearchString { get; set; }
        bool ShowSearchResults { get; set; }
        bool IsSearching { get; set; }
    }
}
