/*
 * Lets the user add a language column to the shared translations table. Display names of specific
 * cultures are offered in a select-search dialog, minus those already present as numeric columns.
 * A non-blank choice is converted back into a column name through TranslationsLanguageConverter
 * and added as a string column. The table then accepts its changes, and the command publishes row
 * 0 and then the new column name on the event broker topics declared below.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;

using Appccelerate.EventBroker;
using Appccelerate.Events;

using Melrotra.CustomDialog.SelectSearch;
using Melrotra.PatternBase;

using LinqExtensions = System.Linq.Enumerable;

namespace Melrotra.Components.Translations
{
    public class AddLanguageCommand : IRibbonCommand
    {
        private readonly ISelectSearchDialogFactory dialogFactory;
        private readonly ITranslationsViewModel translationsViewModel;

        public AddLanguageCommand(ITranslationsViewModel translationsViewModel, ISelectSearchDialogFactory dialogFactory)
        {
            this.translationsViewModel = translationsViewModel;
            this.dialogFactory = dialogFactory;
        }

        [EventPublication("topic://TranslationColumnChanged")]
        public event EventHandler<EventArgs<string>> TranslationColumnChanged;

        [EventPublication("topic://TranslationRowChanged")]
        public event EventHandler<EventArgs<int>> TranslationRowChanged;

        public void Execute()
        {
            AddNewLanguage();
        }

        /// <summary>
        /// The command is never disabled, even when no table is loaded.
        /// </summary>
        public bool CanExecute()
        {
            return true;
        }

        private void AddNewLanguage()
        {
            IList<string> notAlreadyUsedLanguages = GetNotAlreadyUsedLanguages();

            string returnValue = ShowSelectionDialog(notAlreadyUsedLanguages);

            // A cancelled or blank dialog result leaves the table unchanged and raises no event.
            if (!string.IsNullOrWhiteSpace(returnValue))
            {
                string lcid = GetLcidFromCulture(returnValue);
                AddNewColumn(lcid);
            }
        }

        private void AddNewColumn(string lcid)
        {
            var column = new DataColumn(lcid, typeof(string));
            translationsViewModel.TranslationsData.Value.Columns.Add(column);
            translationsViewModel.TranslationsData.Value.AcceptChanges();
            OnTranslationColumnChanged(lcid);
        }

        private void OnTranslationColumnChanged(string lcid)
        {
            // Row index 0 is published before the column name, and a topic with no subscriber is
            // skipped.
            if (TranslationRowChanged != null)
            {
                TranslationRowChanged(this, new EventArgs<int>(0));
            }

            if (TranslationColumnChanged != null)
            {
                TranslationColumnChanged(this, new EventArgs<string>(lcid));
            }
        }

        private string GetLcidFromCulture(string returnValue)
        {
            var languageConverter = new TranslationsLanguageConverter();
            // ConvertBack receives the display name picked in the dialog, and its result names the
            // new DataColumn, which GetNotAlreadyUsedLanguages later parses as an integer.
            return (string)languageConverter.ConvertBack(returnValue, null, null, null);
        }

        private string ShowSelectionDialog(IList<string> itemsList)
        {
            ISelectSearchDialog<string> dialog = dialogFactory.CreateSelectSearchDialog<string>();
            dialog.SetItems(itemsList);
            return dialog.Show();
        }

        private IList<string> GetNotAlreadyUsedLanguages()
        {
            // Display names are both the text shown in the dialog and the key used to remove
            // cultures below.
            var allLanguages = CultureInfo.GetCultures(CultureTypes.SpecificCultures).Select(ci => ci.DisplayName).ToList();

            int test;

            foreach (DataColumn dataColumn in translationsViewModel.TranslationsData.Value.Columns)
            {
                // Column names that parse as integers are taken as LCIDs, and a non-numeric column
                // such as "id" is skipped. For example, a column named "1031" becomes its culture,
                // and that display name is dropped from the list.
                if (int.TryParse(dataColumn.ColumnName, out test))
                {
                    var cultureInfo = new CultureInfo(test);
                    // IndexOf removes only the first equal display name, and a name that isn't in
                    // the list leaves it unchanged.
                    int index = allLanguages.IndexOf(cultureInfo.DisplayName);
                    if (index >= 0)
                    {
                        allLanguages.RemoveAt(index);
                    }
                }
            }

            return allLanguages;
        }
    }
}
