/*
 * Passes the selected previewable item on to the preview view model, which does all the work. Show
 * and Save have empty bodies.
 */
using Appccelerate.Events;

namespace Melrotra.CustomDialog.ContentChooser.ContentChooserPreview
{
    public class ContentChooserPreviewPresenter : IContentChooserPreviewPresenter
    {
        private readonly IContentChooserPreviewViewModel contentChooserPreviewViewModel;

        public ContentChooserPreviewPresenter(IContentChooserPreviewViewModel contentChooserPreviewViewModel)
        {
            this.contentChooserPreviewViewModel = contentChooserPreviewViewModel;
        }

        public void Show()
        {
            
        }

        public void Save()
        {
            
        }

        public void HandlePreviewableItemChanged(object sender, EventArgs<IPreviewableContentChooserItemViewModel> e)
        {
            // A null value is passed on as is, which puts the view model back into its "select a
            // file" state.
            this.contentChooserPreviewViewModel.PreviewableItem = e.Value;
        }
    }
}
