/*
 * Appends a blank translation row to the shared table and tells listeners where it is. Execute
 * sets every cell of a new row to an empty string, adds the row, accepts changes, and then
 * publishes the "id" column followed by the new row's index.
 */
using System;
using System.Data;

using Appccelerate.EventBroker;
using Appccelerate.Events;

using Melrotra.PatternBase;

using LinqExtensions = System.Linq.Enumerable;

namespace Melrotra.Components.Translations
{
    public class AddTranslationCommand : IRibbonCommand
    {
        private readonly ITranslationsViewModel translationsViewModel;

        public AddTranslationCommand(ITranslationsViewModel translationsViewModel)
        {
            this.translationsViewModel = translationsViewModel;
        }

        [EventPublication("topic://TranslationRowChanged")]
        public event EventHandler<EventArgs<int>> TranslationRowChanged;

        [EventPublication("topic://TranslationColumnChanged")]
        public event EventHandler<EventArgs<string>> TranslationColumnChanged;

        public void Execute()
        {
            DataRow newRow = translationsViewModel.TranslationsData.Value.NewRow();
            InitializeCells(newRow);
            translationsViewModel.TranslationsData.Value.Rows.Add(newRow);
            translationsViewModel.TranslationsData.Value.AcceptChanges();
            OnTranslationRowAdded();
        }

        public bool CanExecute()
        {
            // Adding is allowed when a table is loaded and no row has a blank column-0
            // value, so at most one unfilled row exists at a time.
            return TranslationsLoaded && !ExistsEmptyRow();
        }

        private static void InitializeCells(DataRow dataRow)
        {
            foreach (DataColumn dataColumn in dataRow.Table.Columns)
            {
                // Using empty strings rather than DBNull still makes column 0 blank, so
                // ExistsEmptyRow finds this row and the command stays disabled until its id is
                // filled.
                dataRow[dataColumn] = string.Empty;
            }
        }

        private void OnTranslationRowAdded()
        {
            if (TranslationColumnChanged != null)
            {
                TranslationColumnChanged(this, new EventArgs<string>("id"));
            }

            if (TranslationRowChanged != null)
            {
                // The new row is last, so its index is Count - 1. With four existing rows the
                // count becomes 5 and index 4 is published.
                TranslationRowChanged(this, new EventArgs<int>(translationsViewModel.TranslationsData.Value.Rows.Count - 1));
            }
        }

        private bool TranslationsLoaded
        {
            // Both the wrapper and its Value are checked, so CanExecute returns false instead of
            // throwing before a table is loaded.
            get { return translationsViewModel.TranslationsData != null && translationsViewModel.TranslationsData.Value != null; }
        }

        private bool ExistsEmptyRow()
        {
            var rows = LinqExtensions.Cast<DataRow>(translationsViewModel.TranslationsData.Value.Rows);

            // Field<string> gives null for a DBNull cell, so null, empty and whitespace ids all
            // count as empty.
            return LinqExtensions.Any(rows, row => string.IsNullOrWhiteSpace(row.Field<string>(0)));
        }
    }
}
