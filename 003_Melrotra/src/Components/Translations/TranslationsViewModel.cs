/*
 * A view model for the translations grid that keeps its table, the focused row and column with
 * their selection flags, and whether the auto filter row is shown. Every setter stores the value
 * and then raises PropertyChanged, so the bound grid sees the new value. The bar item click
 * handler flips AutoFilterRow through its property. That setter also notifies AutoFilterRowText,
 * whose getter asks the injected resolver for one of two translate markups on every read.
 */
using System.Data;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Grid;
using Melrotra.Localization;
using Melrotra.PatternBase;
using Melrotra.Validation;

namespace Melrotra.Components.Translations
{
    /// <summary>
    /// The translations grid's data, its focused row and column, and its auto filter row switch.
    /// </summary>
    public class TranslationsViewModel : NotifyPropertyChangedImplementation, ITranslationsViewModel
    {
        /// <summary>
        /// Kept as translate markup rather than resolved text; the resolver turns the matching one
        /// into a string each time AutoFilterRowText is read.
        /// </summary>
        private const string ShowAutoFilterRowText = "<translate qualifiedKey=\"Translations.ShowAutoFilterRow\" key=\"ShowAutoFilterRow\" default=\"Show auto filter row\" />";
        private const string HideAutoFilterRowText = "<translate qualifiedKey=\"Translations.HideAutoFilterRow\" key=\"HideAutoFilterRow\" default=\"Hide auto filter row\" />";
        private readonly IMultisegmentStringResolver multisegmentStringResolver;
        private DataRowView focusedRow;
        private bool rowIsSelected;
        private GridColumn focusedColumn;
        private bool columnIsSelected;
        private bool autoFilterRow;
        private IValidatableValue<DataTable> translationsData;

        public TranslationsViewModel(IMultisegmentStringResolver multisegmentStringResolver)
        {
            this.multisegmentStringResolver = multisegmentStringResolver;
            // Starts with an empty wrapper, so a binding that reads TranslationsData before the
            // first assignment finds an object, not null.
            translationsData = new ValidatableValue<DataTable>();
        }

        public DataRowView FocusedRow
        {
            get { return focusedRow; }
            set { focusedRow = value; OnPropertyChanged(() => FocusedRow); }
        }

        public bool RowIsSelected
        {
            get { return rowIsSelected; }
            set { rowIsSelected = value; OnPropertyChanged(() => RowIsSelected); }
        }

        public GridColumn FocusedColumn
        {
            get { return focusedColumn; }
            set { focusedColumn = value; OnPropertyChanged(() => FocusedColumn); }
        }

        public bool ColumnIsSelected
        {
            get { return columnIsSelected; }
            set { columnIsSelected = value; OnPropertyChanged(() => ColumnIsSelected); }
        }

        /// <summary>
        /// Switching also changes <see cref="AutoFilterRowText"/>.
        /// </summary>
        public bool AutoFilterRow
        {
            get
            {
                return autoFilterRow;
            }

            set
            {
                autoFilterRow = value;
                OnPropertyChanged(() => AutoFilterRow);
                // AutoFilterRowText has no setter and no field of its own, so this notification is
                // the only way a bound caption learns that its text changed.
                OnPropertyChanged(() => AutoFilterRowText);
            }
        }

        /// <summary>
        /// What the switch does next, in the interface language: show the row while it is hidden,
        /// hide it while it is shown.
        /// </summary>
        public string AutoFilterRowText
        {
            // For example, while AutoFilterRow is false the Show markup is resolved; after one
            // switch it is true and the Hide markup is resolved.
            get { return multisegmentStringResolver.Resolve(AutoFilterRow ? HideAutoFilterRowText : ShowAutoFilterRowText); }
        }

        public IValidatableValue<DataTable> TranslationsData
        {
            get { return translationsData; }
            set { translationsData = value; OnPropertyChanged(() => TranslationsData); }
        }

        /// <summary>
        /// Has the shape of a bar item click handler so the view can wire it up directly; sender
        /// and e are not used.
        /// </summary>
        public void AutoFilterRowSwitch(object sender, ItemClickEventArgs e)
        {
            // Goes through the property rather than the field, so both change notifications are
            // raised.
            AutoFilterRow = !AutoFilterRow;
        }
    }
}
