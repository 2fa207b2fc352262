// Plain stand-in for the DevExpress grid column: a DataGrid text column bound to one field.
namespace DevExpress.Xpf.Grid
{
    using System.Runtime.CompilerServices;
    using System.Windows.Controls;
    using System.Windows.Data;

    /// <summary>
    ///   A column that shows and edits the field <see cref="FieldName"/> of each row.
    /// </summary>
    public class GridColumn
    {
        private string fieldName;

        /// <summary>
        ///   The DataGrid column, made when the grid first shows this one; held as an object, so
        ///   that a column and its field name also work where WPF does not (the view model's
        ///   tests under Mono).
        /// </summary>
        private object dataGridColumn;

        public string FieldName
        {
            get
            {
                return this.fieldName;
            }

            set
            {
                this.fieldName = value;
                if (this.dataGridColumn != null)
                {
                    this.BindDataGridColumn();
                }
            }
        }

        internal DataGridTextColumn DataGridColumn
        {
            get
            {
                if (this.dataGridColumn == null)
                {
                    this.dataGridColumn = new DataGridTextColumn();
                    this.BindDataGridColumn();
                }

                return (DataGridTextColumn)this.dataGridColumn;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BindDataGridColumn()
        {
            this.DataGridColumn.Header = this.fieldName;
            this.DataGridColumn.Binding = new Binding(this.fieldName);
            this.DataGridColumn.SortMemberPath = this.fieldName;
        }
    }
}
