/*
 * Encodes the System.Drawing image as PNG into a memory stream and decodes that stream into a
 * frozen WPF bitmap; converting back throws.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace Melrotra.CustomDialog
{
    /// <summary>
    /// Shows a System.Drawing image, e.g. a preview or a branding image, in a WPF Image; null
    /// stays null.
    /// </summary>
    [ValueConversion(typeof(System.Drawing.Image), typeof(System.Windows.Media.ImageSource))]
    public class DrawingImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var image = value as System.Drawing.Image;
            if (image == null)
            {
                return null;
            }

            using (var stream = new MemoryStream())
            {
                image.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                // Save leaves the position at the end, so without this rewind the decoder would
                // find no data.
                stream.Position = 0;
                var bitmapImage = new BitmapImage();
                bitmapImage.BeginInit();
                // OnLoad makes EndInit read the whole stream, so the bitmap stays valid after the
                // using block disposes it.
                bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                bitmapImage.StreamSource = stream;
                bitmapImage.EndInit();
                // Frozen, the bitmap is read-only and can be used from threads other than the one
                // that made it.
                bitmapImage.Freeze();
                return bitmapImage;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
