using System;
using System.IO;
using System.Windows.Media.Imaging;

namespace Melrotra.Common
{
    // Described at http://msdn.microsoft.com/en-us/library/ms748873.aspx
    // The pack-uri will start with "pack://application", that signals a WPF application is used. In the 
    // uri include the 'application assembly' to reference the resource due to location information not available
    // in the pack-uri. e.g. pack://application:,,,/DiagramDesigner;component/Resources/Droplet.png

    public class ImageSourceLoader : IImageSourceLoader
    {
        /// <summary>
        /// path is relative to the application's resources, e.g. "/Resources/x.png". Returns null
        /// when the resource is not an image; throws ArgumentException on null or empty.
        /// </summary>
        public System.Windows.Media.ImageSource LoadResource(string path)
        {
            System.Windows.Media.ImageSource imageSource = null;

            if (!string.IsNullOrEmpty(path))
            {
                Uri uriSource = new Uri(path, UriKind.Relative);

                System.Windows.Resources.StreamResourceInfo streamResourceInfo = System.Windows.Application.GetResourceStream(uriSource);

                if (streamResourceInfo.ContentType.IndexOf("image") >= 0)
                {
                    BitmapImage bitmapImage = new BitmapImage();

                    bitmapImage.BeginInit();

                    // OnLoad reads the whole stream during EndInit, so the stream can be closed
                    // below.
                    bitmapImage.CacheOption = BitmapCacheOption.OnLoad;

                    bitmapImage.StreamSource = streamResourceInfo.Stream;

                    bitmapImage.EndInit();

                    imageSource = bitmapImage;
                }

                streamResourceInfo.Stream.Close();

                streamResourceInfo.Stream.Dispose();
            }
            else
            {
                throw new ArgumentException();
            }

            return imageSource;
        }
    }
}
