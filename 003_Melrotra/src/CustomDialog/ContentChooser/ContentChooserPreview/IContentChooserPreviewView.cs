/*
 * Preview view with a handler for the view model's preview-changed event.
 */
using System;
using Melrotra.PatternBase;

namespace Melrotra.CustomDialog.ContentChooser.ContentChooserPreview
{
    public interface IContentChooserPreviewView:IView
    {
        void HandlePreviewChanged(object sender, EventArgs e);
    }
}
