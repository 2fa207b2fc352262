/*
 * Scales a Bitmap or Image down to a new Bitmap that keeps its aspect ratio. The Bitmap overload
 * casts and delegates to the Image overload, and the caller owns both the input and the returned
 * bitmap.
 */
namespace Melrotra.Common.Images
{
    public class ImageHandler : IImageHandler
    {
        public System.Drawing.Bitmap ResizeImageToMaxSize(System.Drawing.Bitmap image, int maximalWidth, int maximalHeight)
        {
            return ResizeImageToMaxSize((System.Drawing.Image)image, maximalWidth, maximalHeight);
        }

        public System.Drawing.Bitmap ResizeImageToMaxSize(System.Drawing.Image image, int maximalWidth, int maximalHeight)
        {
            var targetWidth = maximalWidth;
            var targetHeight = maximalHeight;

            // The longer side is set to its maximum and the other is scaled. For example, a
            // 400x200 image with maximum 100x100 takes the else branch: height is 200/400*100 = 50
            // and width is 100. Square images also take the else branch.
            if (image.Height > image.Width)
            {
                targetWidth = (int)((float)image.Width / image.Height * maximalHeight);
            }
            else
            {
                targetHeight = (int)((float)image.Height / image.Width * maximalWidth);
            }

            var smallImage = new System.Drawing.Bitmap(targetWidth, targetHeight);

            using (var gr = System.Drawing.Graphics.FromImage(smallImage))
            {
                gr.DrawImage(image, 0, 0, targetWidth, targetHeight);
            }

            return smallImage;
        }
    }
}
