/*
 * Branded dialog state: result, title, button captions, whether accept is enabled, and three
 * branding images for top, background and bottom.
 */
using System.Drawing;

namespace Melrotra.CustomDialog
{
    public interface IBrandedDialogViewModel
    {
        bool DialogResult { get; set; }
        string Title { get; set; }
        string AcceptButtonCaption { get; set; }
        string AbortButtonCaption { get; set; }
        bool AcceptButtonEnabled { get; set; }
        Image BrandingImageTop { get; set; }
        Image BrandingImageBackground { get; set; }
        Image BrandingImageBottom { get; set; }
    }
}
