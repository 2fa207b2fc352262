/*
 * Declares two overloads that resize a Bitmap or an Image to fit a maximum width and height, each
 * returning a Bitmap.
 */
namespace Melrotra.Common.Images
{
    public interface IImageHandler
    {
        System.Drawing.Bitmap ResizeImageToMaxSize(System.Drawing.Bitmap image, int maximalWidth, int maximalHeight);
        System.Drawing.Bitmap ResizeImageToMaxSize(System.Drawing.Image image, int maximalWidth, int maximalHeight);
    }
}
