/*
 * Grid-based editor of translations held in a DataTable, tracking the focused row and column,
 * their selection flags, and an auto-filter row toggle with its text.
 */
using System.ComponentModel;
using System.Data;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Grid;
using Melrotra.Validation;

namespace Melrotra.Components.Translations
{
    public interface ITranslationsViewModel : INotifyPropertyChanged
    {
        DataRowView FocusedRow { get; set; }
        bool RowIsSelected { get; set; }

        GridColumn FocusedColumn { get; set; }
        bool ColumnIsSelected { get; set; }

        bool AutoFilterRow { get; set; }
        string AutoFilterRowText { get; }
        IValidatableValue<DataTable> TranslationsData { get; set; }

        /// <summary>
        /// Its signature matches a DevExpress bar item click handler, so it can be attached
        /// directly to an ItemClick event.
        /// </summary>
        void AutoFilterRowSwitch(object sender, ItemClickEventArgs e);
    }
}
