using System.Collections.Generic;
using System.Drawing;

namespace Melrotra.CustomDialog.ContentChooser
{
    /// <summary>
    /// Chooser item that can be previewed: content file path plus lists of thumbnail and preview
    /// images.
    /// </summary>
    public interface IPreviewableContentChooserItemViewModel : IContentChooserItemViewModel
    {
        string ContentFilePath { get; set; }
        IList<Image> Thumbnails { get; }
        IList<Image> Previews { get; }
    }
}
