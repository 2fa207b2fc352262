namespace Melrotra.Common
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Linq;
    using System.Text;
    using System.Windows.Data;
    using System.Windows.Media.Imaging;

    /// <summary>
    ///   A converter which can used to create\specify the right imagesource.
    /// </summary>
    [ValueConversion(typeof(string), typeof(string))]
    [SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix", Justification = "Is IMultiValueConverter")]
    [SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses", Justification = "Is instantiated in XAML.")]
    public class MultiValueStatusToImageConverter : IMultiValueConverter
    {
        /// <summary>
        ///   Converts source values to a value for the binding target.
        ///   The data binding engine calls this method when it propagates the values from source bindings to the binding target.
        /// </summary>
        /// <param name="values">The array of values that the source bindings in the <see cref="T:System.Windows.Data.MultiBinding" /> produces. The value <see cref="F:System.Windows.DependencyProperty.UnsetValue" /> indicates that the source binding has no value to provide for conversion.</param>
        /// <param name="targetType">The type of the binding target property.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>
        ///   A converted value.If the method returns null, the valid null value is used.
        /// </returns>
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            var name = new StringBuilder();
            int i;
            // Needs at least two values. All but the last two are lowered and joined without a
            // separator, the second-to-last is lowered, and the last is used as is.
            for (i = 0; i < values.Count() - 2; i++)
            {
                name.Append(values[i].ToString().ToLower());
            }

            // Parameter "Images/" with values "Open", "Task", "Red", 16 gives the relative URI
            // "Images/opentask_red_16.png".
            var uri = new Uri(string.Format("{0}{1}_{2}_{3}.png", parameter, name, values[values.Count() - 2].ToString().ToLower(), values.Last()), UriKind.Relative);

            return new BitmapImage(uri);
        }

        /// <summary>
        ///   This method is not implemented.
        /// </summary>
        /// <param name="value">This value is not used.</param>
        /// <param name="targetTypes">This value is not used.</param>
        /// <param name="parameter">This value is not used.</param>
        /// <param name="culture">This value is not used.</param>
        /// <returns>
        ///   Always null.
        /// </returns>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            // The converter works only from source to target; nothing is written back to the
            // sources.
            return null;
        }
    }
}
