/*
 * Preview presenter that reacts when a different previewable item is chosen in the content
 * chooser.
 */
using Appccelerate.Events;
using Melrotra.PatternBase;

namespace Melrotra.CustomDialog.ContentChooser.ContentChooserPreview
{
    public interface IContentChooserPreviewPresenter:IPresenter
    {
        void HandlePreviewableItemChanged(object sender, EventArgs<IPreviewableContentChooserItemViewModel> e);
    }
}
