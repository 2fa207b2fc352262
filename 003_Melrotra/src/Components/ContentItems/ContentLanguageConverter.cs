/*
 * Returns an empty string for a null, empty or non-string language instead of passing it on to the
 * base conversion, which would give null for a missing or non-string value.
 */
using System;
using System.Globalization;

namespace Melrotra.Components.ContentItems
{
  public class ContentLanguageConverter : LanguageConverter
  {
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      var language = value as string;

      if (string.IsNullOrEmpty(language))
      {
        return string.Empty;
      }

      return base.Convert(language, targetType, parameter, culture);
    }
  }
}
