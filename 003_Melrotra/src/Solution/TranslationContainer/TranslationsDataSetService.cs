/*
 * Converts the shared translations into an editable DataTable and writes an edited table back.
 * Load builds one string column per language plus a leading "id" column and fills one row per
 * translation. Save reads the language columns back as cultures and rebuilds the list through the
 * factory. The two methods agree on positions: column 0 is the id, and column i holds the culture
 * at index i - 1.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using Melrotra.Localization.TranslationsBase;
using Melrotra.Validation;

namespace Melrotra.Solution.TranslationContainer
{
    public class TranslationsDataSetService : ITranslationsDataSetService
    {
        private const string TableName = "Translations";
        private const string IdColumnName = "id";
        private readonly ITranslations translations;
        private readonly ITranslationFactory translationFactory;

        public TranslationsDataSetService(ITranslations translations, ITranslationFactory translationFactory)
        {
            this.translations = translations;
            this.translationFactory = translationFactory;
        }

        public void Load(IValidatableValue<DataTable> translationsData)
        {
            var cultureInfos = translations.GetLanguages();
            var dataSet = new DataSet(TableName);
            var dataTable = dataSet.Tables.Add(TableName);
            // A translation row cannot be added without an id.
            var dataColumn = dataTable.Columns.Add(IdColumnName, typeof (string));
            dataColumn.AllowDBNull = false;
            foreach (var cultureInfo in cultureInfos)
            {
                // Each column is named by the culture's LCID in decimal. For example, en-US
                // becomes "1033", which Save later parses back into a CultureInfo.
                dataTable.Columns.Add(cultureInfo.LCID.ToString(), typeof (string));
            }

            foreach (var translation in translations.TranslationsList)
            {
                var index = 0;
                // The extra slot holds the id. Item values are then placed by position, so they
                // land in language columns in the order TranslationItems enumerates them.
                var values = new string[cultureInfos.Count() + 1];
                values[index++] = translation.Id;
                foreach (var translationItem in translation.TranslationItems)
                {
                    values[index++] = translationItem.Value;
                }
                
                dataTable.Rows.Add(values);
            }

            // Marks every filled row as unchanged, so only later edits count as changes in the
            // DataTable.
            dataSet.AcceptChanges();
            translationsData.Value = dataSet.Tables[0];
        }

        public void Save(IValidatableValue<DataTable> dataTable)
        {
            var clonedTranslations = translationFactory.CreateTranslations();
            var data = dataTable.Value;
            var cultureInfos = new CultureInfo[dataTable.Value.Columns.Count -1];
            for (var i = 1; i < data.Columns.Count; i++)
            {
                var column = data.Columns[i];
                // A column name that is not an integer makes Int32.Parse throw here, before any
                // row is read.
                cultureInfos[i - 1] =  new CultureInfo(Int32.Parse(column.ColumnName));
            }
            foreach (DataRow row in data.Rows)
            {
                var index = 0;
                var translation = translationFactory.CreateTranslation();
                translation.Id = row[IdColumnName].ToString();
                index++;
                for (var i = index; i < data.Columns.Count; i++)
                {
                    string value; 
                    // Empty cells become empty strings rather than DBNull, so every culture gets a
                    // value set.
                    if (row[i] == DBNull.Value)
                    {
                        value = string.Empty;
                    }
                    else
                    {
                        value = row[i].ToString();
                    }
                    translation.SetValue(cultureInfos[i - 1], value);
                }
                clonedTranslations.Add(translation);
            }

            // Only the list is swapped, so everyone holding the shared ITranslations instance sees
            // the edited data.
            translations.TranslationsList = clonedTranslations.TranslationsList;
        }
    }
}
