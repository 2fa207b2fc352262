/*
 * WPF one-way value converter for bindings, turning a System.Drawing Icon into an ImageSource.
 * Convert builds a BitmapSource from the icon's native handle over its full width and height.
 * ConvertBack always throws NotSupportedException, so the binding must not write back.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Interop;
using System.Windows.Media.Imaging;

namespace Melrotra.Common
{
    [ValueConversion(typeof(Icon), typeof(System.Windows.Media.ImageSource))]
    public class IconConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var bitmapImage = new BitmapImage();
            bitmapImage.BeginInit();

            var icon = value.CastTo<Icon>();

            var imageSource = Imaging.CreateBitmapSourceFromHIcon(
              icon.Handle,
              new System.Windows.Int32Rect(0, 0, icon.Width, icon.Height),
              BitmapSizeOptions.FromEmptyOptions()
              );

            return imageSource;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Converting an ImageSource back to an icon is not supported
            throw new NotSupportedException();
        }
    }
}
