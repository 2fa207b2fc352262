// Plain stand-in for the DevExpress grid column: a DataGrid text column bound to one field.
namespace DevExpress.Xpf.Grid
{
    using System.Windows.Controls;
    using System.Windows.Data;

    /// <summary>
    ///   A column that shows and edits the field <see cref="FieldName"/> of each row.
    /// </summary>
    public class GridColumn
    {
        private string fieldName;

        public GridColumn()
        {
            this.DataGridColumn = new DataGridTextColumn();
        }

        public string FieldName
        {
            get
            {
                return this.fieldName;
            }

            set
            {
                this.fieldName = value;
                this.DataGridColumn.Header = value;
                this.DataGridColumn.Binding = new Binding(value);
                this.DataGridColumn.SortMemberPath = value;
            }
        }

        internal DataGridTextColumn DataGridColumn { get; private set; }
    }
}
