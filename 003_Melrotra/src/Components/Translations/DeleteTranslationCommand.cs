/*
 * Deletes the focused translation row, matched by the value in its first column. The command is
 * enabled while a row is selected. The handle to select next is computed while the row still
 * exists; the row is then deleted and committed, the handle is published, and the selection flag
 * is cleared.
 */
using System;
using System.Data;
using Appccelerate.EventBroker;
using Appccelerate.Events;
using Melrotra.PatternBase;

using LinqExtensions = System.Linq.Enumerable;

namespace Melrotra.Components.Translations
{
    public class DeleteTranslationCommand : IRibbonCommand
    {
        private readonly ITranslationsViewModel translationsViewModel;

        public DeleteTranslationCommand(ITranslationsViewModel translationsViewModel)
        {
            this.translationsViewModel = translationsViewModel;
        }

        [EventPublication("topic://TranslationRowChanged")]
        public event EventHandler<EventArgs<int>> TranslationRowChanged;

        public void Execute()
        {
            DeleteTranslation();
        }

        public bool CanExecute()
        {
            return translationsViewModel.RowIsSelected;
        }

        private void DeleteTranslation()
        {
            // The cast requires the id in column 0 to be a string.
            string rowId = (string)translationsViewModel.FocusedRow.Row[0];
            DeleteRowWithId(rowId);
        }

        private void DeleteRowWithId(string rowId)
        {
            foreach (DataRow dataRow in translationsViewModel.TranslationsData.Value.Rows)
            {
                if (dataRow[0].Equals(rowId) == false)
                {
                    continue;
                }

                // The next handle must be found before Delete and AcceptChanges remove the row,
                // because it locates the focused row by its index.
                int nextSelectedRowHandle = GetNextSelectedRowHandle();
                dataRow.Delete();
                translationsViewModel.TranslationsData.Value.AcceptChanges();
                OnTranslationRowChanged(nextSelectedRowHandle);
                translationsViewModel.RowIsSelected = false;
                // Delete followed by AcceptChanges takes the row out of Rows, so the loop must
                // stop before it moves on over the changed collection.
                break;
            }
        }

        private int GetNextSelectedRowHandle()
        {
            int nextSelectedIndex = 0;
            int count = translationsViewModel.TranslationsData.Value.Rows.Count;
            for (int i = 0; i < count; i++)
            {
                if (translationsViewModel.TranslationsData.Value.Rows[i][0].ToString() == translationsViewModel.FocusedRow[0].ToString())
                {
                    nextSelectedIndex = i;
                    break;
                }
            }

            // After removal, the following row slides into the deleted index, so that index is
            // kept unless the row was last, in which case the previous index is used. With 4 rows,
            // deleting index 1 gives 1 and deleting index 3 gives 2; with a single row the result
            // is -1.
            if (count - 1 <= nextSelectedIndex)
            {
                return nextSelectedIndex - 1;
            }

            return nextSelectedIndex;
        }

        private void OnTranslationRowChanged(int rowHandle)
        {
            if (TranslationRowChanged != null)
            {
                TranslationRowChanged(this, new EventArgs<int>(rowHandle));
            }
        }
    }
}
