/*
 * Turns one pivoted data row into a translation. The UID column gives the Id, and every other
 * column, named by a language number, becomes one item; for example, a column named "1033" gives
 * new CultureInfo(1033).
 */
using System.Data;
using System.Globalization;
using Melrotra.Localization.TranslationsBase;

namespace Melrotra.Solution.TranslationContainer
{
  public class TranslationDataConverter : ITranslationDataConverter
  {
    public ITranslation ReadTranslation(IDataReader dataReader)
    {
      var translation = new Translation
      {
        Id = dataReader.GetString(dataReader.GetOrdinal("UID"))
      };

      // Starting at index 1 assumes UID is column 0. A column name that is not an integer makes
      // int.Parse throw, and a DBNull cell becomes an empty string.
      for (int i = 1; i < dataReader.FieldCount; i++)
      {
        var item = new TranslationItem();
        item.Language = new CultureInfo(int.Parse(dataReader.GetName(i)));
        item.Value = dataReader.IsDBNull(i) ? string.Empty : dataReader.GetString(i);
        translation.Add(item);
      }
      return translation;
    }
  }
}
