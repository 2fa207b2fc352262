/*
 * Converts between LCID strings and culture display names for bindings. Convert turns a number
 * such as "1033" into that culture's DisplayName. ConvertBack looks for a specific culture whose
 * DisplayName matches exactly and returns its LCID as text. Values that can't be parsed or matched
 * pass through unchanged in both directions.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace Melrotra.Components
{
  public class LanguageConverter : IValueConverter
  {
    public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      var stringBuilder = value as string;

      int lcid;
      if (int.TryParse(stringBuilder, out lcid))
      {
        try
        {
          // An unknown LCID throws CultureNotFoundException, a kind of ArgumentException; it is
          // caught so the original string is returned.
          var currentCultureInfo = new CultureInfo(lcid);
          stringBuilder = currentCultureInfo.DisplayName;
        }
        catch (ArgumentException)
        {
        }
      }

      return stringBuilder;
    }

    public virtual object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      var language = value as string;

      if (language == null)
      {
        return language;
      }

      var allCultures = CultureInfo.GetCultures(CultureTypes.SpecificCultures);

      // The comparison is case-sensitive, and when several cultures share a display name the first
      // match wins.
      var lcIdEnumerable = allCultures.Where(cultureInfo => cultureInfo.DisplayName.Equals(language)).Select(cultureInfo => cultureInfo.LCID.ToString());
      return lcIdEnumerable.FirstOrDefault() ?? language;
    }
  }
}
