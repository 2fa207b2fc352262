/*
 * Removes the focused language column from the shared translations table. The command is enabled
 * only while a column is selected and that column isn't "id". It refuses with a message box when
 * only one language column would remain. The neighbouring column name to publish is found before
 * the delete, because that lookup needs the focused column still present. After the delete, focus
 * and selection are cleared and the neighbour's name is published on the column-changed topic.
 */
using System;
using System.Data;
using Appccelerate.EventBroker;
using Appccelerate.Events;
using Melrotra.Common;
using Melrotra.Localization;
using Melrotra.PatternBase;

namespace Melrotra.Components.Translations
{
    using System.Linq;

    public class DeleteLanguageCommand : IRibbonCommand
    {
        private readonly IMessageBoxProvider messageBoxProvider;
        private readonly ITranslationsViewModel translationsViewModel;
        private readonly IMultisegmentStringResolver multisegmentStringResolver;

        public DeleteLanguageCommand(ITranslationsViewModel translationsViewModel, IMessageBoxProvider messageBoxProvider, IMultisegmentStringResolver multisegmentStringResolver)
        {
            this.translationsViewModel = translationsViewModel;
            this.messageBoxProvider = messageBoxProvider;
            this.multisegmentStringResolver = multisegmentStringResolver;
        }

        [EventPublication("topic://TranslationColumnChanged")]
        public event EventHandler<EventArgs<string>> TranslationColumnChanged;

        private bool FirstColumnIsNotSelected
        {
            get { return translationsViewModel.FocusedColumn.FieldName.Equals("id") == false; }
        }

        public void Execute()
        {
            DeleteLanguage();
        }

        public bool CanExecute()
        {
            return translationsViewModel.ColumnIsSelected && FirstColumnIsNotSelected;
        }

        private void DeleteLanguage()
        {
            if (HasMoreThanOneLanguage() == false)
            {
                var caption = this.multisegmentStringResolver.Resolve("<translate>Melrotra</translate>");
                var message = this.multisegmentStringResolver.Resolve("<translate>CannotDeleteLastLanguage</translate>");
                this.messageBoxProvider.Show(message, caption);
                return;
            }

            string fieldName = translationsViewModel.FocusedColumn.FieldName;
            string tempColumnName = this.GetNextSelectedColumn();
            this.DeleteColumnWithId(fieldName);
            translationsViewModel.FocusedColumn = null;
            translationsViewModel.ColumnIsSelected = false;
            this.OnTranslationColumnChanged(tempColumnName);
        }

        private bool HasMoreThanOneLanguage()
        {
            // The table holds "id" plus one column per language. A count of 2 (id and a single
            // language) therefore refuses the delete, and 3 or more allows it.
            return translationsViewModel.TranslationsData.Value.Columns.Count > 2;
        }

        private string GetNextSelectedColumn()
        {
            int nextSelectedIndex = 0;
            int count = translationsViewModel.TranslationsData.Value.Columns.Count;
            for (int i = 0; i < count; i++)
            {
                // This lookup compares ColumnName, while DeleteColumnWithId compares Caption. The
                // two agree for a column whose caption was never set, because Caption then returns
                // ColumnName.
                if (translationsViewModel.TranslationsData.Value.Columns[i].ColumnName == translationsViewModel.FocusedColumn.FieldName)
                {
                    nextSelectedIndex = i;
                    break;
                }
            }

            // The last column has no right neighbour, so its left neighbour is returned; otherwise
            // the right one is. With id, 1031 and 1033 (count 3), focusing 1033 at index 2 gives 2
            // <= 2 and returns 1031, and focusing 1031 at index 1 returns 1033. If no name
            // matches, the index stays 0 and column 1 is returned.
            if (count - 1 <= nextSelectedIndex)
            {
                return translationsViewModel.TranslationsData.Value.Columns[nextSelectedIndex - 1].ColumnName;
            }

            return translationsViewModel.TranslationsData.Value.Columns[nextSelectedIndex + 1].ColumnName;
        }

        private void OnTranslationColumnChanged(string columnName)
        {
            if (TranslationColumnChanged != null)
            {
                TranslationColumnChanged(this, new EventArgs<string>(columnName));
            }
        }

        private void DeleteColumnWithId(string fieldName)
        {
            // Only the first column whose Caption matches is handled. The break ends the lazy
            // Where enumeration right after the column collection changes.
            foreach (DataColumn dataColumn in translationsViewModel.TranslationsData.Value.Columns.Cast<DataColumn>().Where(dataColumn => dataColumn.Caption.Equals(fieldName)))
            {
                if (translationsViewModel.TranslationsData.Value.Columns.CanRemove(dataColumn))
                {
                    translationsViewModel.TranslationsData.Value.Columns.Remove(dataColumn);
                }
                // AcceptChanges runs even when CanRemove rejects the column.
                translationsViewModel.TranslationsData.Value.AcceptChanges();
                break;
            }
        }
    }
}
