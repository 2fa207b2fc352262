using System.Drawing;

namespace Melrotra.Connectors
{
    /// <summary>
    /// Returns a preview bitmap for the given file path.
    /// </summary>
    public interface IPreviewImageProvider
    {
        Bitmap GetPreview(string file);
    }
}
