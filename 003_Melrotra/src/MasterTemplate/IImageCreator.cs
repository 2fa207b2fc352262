/*
 * Writes an image showing the given text, at the given width and height, to a path.
 */
namespace Melrotra.MasterTemplate
{
    public interface IImageCreator
    {
        void CreateTextImage(string path, string text, int pictureWidth, int pictureHeight);
    }
}
