/*
 * Loads System.Drawing images from a file, from an embedded resource found through
 * IResourceLoader, or from a stream that is resized on the way in.
 */
namespace Melrotra.Common.Images
{
    #region

    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.IO;
    using Appccelerate.IO.Resources;

    #endregion

    public class ImageLoader : IImageLoader
    {
        private readonly IFileSystemHandler fileSystemHandler;
        private readonly IResourceLoader resourceLoader;

        public ImageLoader(IFileSystemHandler fileSystemHandler, IResourceLoader resourceLoader)
        {
            this.fileSystemHandler = fileSystemHandler;
            this.resourceLoader = resourceLoader;
        }

        public Image Load(string path)
        {
            // A missing file returns null instead of throwing, so callers must check for null.
            if (!fileSystemHandler.FileExists(path))
            {
                return null;
            }

            return Image.FromFile(path);
        }

        public Image LoadResource(Type type, string imagePath)
        {
            return Image.FromStream(this.resourceLoader.LoadResourceAsStream(type, imagePath));
        }

        /// <summary>
        /// Scales the long side to targetLongSide and the other side in proportion, truncating. For
        /// example, 3000x2000 with target 600 gives 600x400.
        /// </summary>
        public Image LoadResizedImageFromStream(Stream stream, int targetLongSide)
        {
            Image original = Bitmap.FromStream(stream);
            int newHeight, newWidth;

            // Resize long side
            if (original.Height > original.Width)
            {
                newHeight = targetLongSide;
                newWidth = (int)(original.Width * ((double)targetLongSide / original.Height));
            }
            else
            {
                newWidth = targetLongSide;
                newHeight = (int)(original.Height * ((double)targetLongSide / original.Width));
            }

            // The result is always 24-bit RGB at 72 dpi, so any transparency in the source is
            // lost.
            var newImage = new Bitmap(newWidth, newHeight, PixelFormat.Format24bppRgb);

            newImage.SetResolution(72f, 72f);

            Graphics newGraphics = Graphics.FromImage(newImage);

            newGraphics.SmoothingMode = SmoothingMode.AntiAlias;
            newGraphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            newGraphics.PixelOffsetMode = PixelOffsetMode.HighQuality;

            newGraphics.DrawImage(original, new Rectangle(0, 0, newWidth, newHeight), 0, 0, original.Width, original.Height, GraphicsUnit.Pixel);

            // The decoded original is disposed once drawn, and the new bitmap does not depend on
            // it. The stream itself is left open for the caller to close.
            original.Dispose();
            newGraphics.Dispose();

            return newImage;
        }
    }
}
