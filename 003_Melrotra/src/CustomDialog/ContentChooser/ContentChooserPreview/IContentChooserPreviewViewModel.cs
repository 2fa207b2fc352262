/*
 * Preview state: whether a preview exists, the item shown, and an event raised when it changes.
 */
using System;

namespace Melrotra.CustomDialog.ContentChooser.ContentChooserPreview
{
    public interface IContentChooserPreviewViewModel
    {
        event EventHandler PreviewChanged;

        bool HasPreview { get; set; }
        IPreviewableContentChooserItemViewModel PreviewableItem { get; set; }
    }
}
