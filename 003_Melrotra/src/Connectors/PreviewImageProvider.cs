/*
 * Builds a small preview bitmap for image files. The extension is lower-cased and matched against
 * .jpg, .gif and .png. Those files are loaded and resized to fit 32 by 32. Any other extension,
 * including .jpeg or none at all, returns null.
 */
using System.Drawing;
using Melrotra.Common;
using Melrotra.Common.Images;

namespace Melrotra.Connectors
{
    public class PreviewImageProvider : IPreviewImageProvider
    {
        private readonly IFileSystemHandler fileSystemHandler;
        private readonly IImageLoader imageLoader;
        private readonly IImageHandler imageHandler;

        public PreviewImageProvider(IFileSystemHandler fileSystemHandler, IImageLoader imageLoader, IImageHandler imageHandler)
        {
            this.fileSystemHandler = fileSystemHandler;
            this.imageLoader = imageLoader;
            this.imageHandler = imageHandler;
        }

        public Bitmap GetPreview(string file)
        {
            Bitmap preview = null;
            switch (fileSystemHandler.GetFileExtension(file).ToLower())
            {
                case ".jpg":
                case ".gif":
                case ".png":
                    // Loading errors are not caught here; FileSystemConnector catches two kinds
                    // and logs them.
                    preview = imageHandler.ResizeImageToMaxSize(imageLoader.Load(file), 32, 32);
                    break;
            }
            return preview;
        }
    }
}
