/*
 * Creates the dialog views for inserting plain-text, picture and rich-text content controls; the
 * rich-text view type comes from its own namespace.
 */
using Melrotra.Solution.Components.WordMasterTemplate.InsertRichTextContentControl;

namespace Melrotra.Components.WordMasterTemplate
{
    public interface IInsertContentControlViewFactory
    {
        IInsertPlainTextContentControlView CreatePlainTextContentControlView();
        IInsertPictureContentControlView CreatePictureContentControlView();
        IInsertRichTextContentControlView CreateRichTextContentControlView();
    }
}
