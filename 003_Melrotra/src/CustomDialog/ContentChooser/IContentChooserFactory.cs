using Melrotra.PatternBase;

namespace Melrotra.CustomDialog.ContentChooser
{
    public interface IContentChooserFactory
    {
        /// <summary>
        /// Creates content containers from an insert position, caption and reversal flag, and
        /// creates plain and previewable chooser item view models.
        /// </summary>
        IContentContainer CreateContentContainer(string insertPosition, string caption, bool insertReversed);
        IContentChooserItemViewModel CreateContentChooserItemViewModel();
        IPreviewableContentChooserItemViewModel CreateContentChooserPreviewableItemViewModel();
    }
}
