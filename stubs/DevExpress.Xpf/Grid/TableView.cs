// Plain stand-in for the DevExpress table view: cell selection, hit tests and the column menu of the DataGrid underneath a grid control.
namespace DevExpress.Xpf.Grid
{
    using System.ComponentModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Input;
    using System.Windows.Media;
    using DevExpress.Xpf.Bars;

    /// <summary>
    ///   What a point of the grid shows.
    /// </summary>
    public enum TableViewHitTest
    {
        None,
        ColumnHeader,
        Row,
    }

    /// <summary>
    ///   The result of <see cref="TableView.CalcHitInfo"/>: the part hit and, for a header, its
    ///   column.
    /// </summary>
    public class TableViewHitInfo
    {
        public TableViewHitInfo(TableViewHitTest hitTest, GridColumn column)
        {
            this.HitTest = hitTest;
            this.Column = column;
        }

        public TableViewHitTest HitTest { get; private set; }

        public GridColumn Column { get; private set; }
    }

    /// <summary>
    ///   The view of a grid control. Before a column's context menu opens, <see cref="ShowGridMenu"/>
    ///   is raised; the menu holds the sort items "ItemSortAscending" and "ItemSortDescending" and
    ///   then the customizations.
    /// </summary>
    public class TableView
    {
        private GridControl grid;

        public event GridMenuEventHandler ShowGridMenu;

        /// <summary>
        ///   Selection changes take effect at once; the bracket is kept for the callers.
        /// </summary>
        public void BeginSelection()
        {
        }

        public void EndSelection()
        {
        }

        public bool IsCellSelected(int rowHandle, GridColumn column)
        {
            return this.grid.DataGrid.SelectedCells.Contains(this.CellInfo(rowHandle, column));
        }

        public void SelectCell(int rowHandle, GridColumn column)
        {
            this.grid.DataGrid.SelectedCells.Add(this.CellInfo(rowHandle, column));
        }

        public void UnselectCell(int rowHandle, GridColumn column)
        {
            this.grid.DataGrid.SelectedCells.Remove(this.CellInfo(rowHandle, column));
        }

        public void ClearSelection()
        {
            this.grid.DataGrid.UnselectAllCells();
        }

        /// <summary>
        ///   Finds the header or row that holds the element, e.g. the text block of a cell gives
        ///   <see cref="TableViewHitTest.Row"/>.
        /// </summary>
        public TableViewHitInfo CalcHitInfo(DependencyObject element)
        {
            for (var current = element; current != null; current = GetParent(current))
            {
                var header = current as DataGridColumnHeader;
                if (header != null)
                {
                    var column = this.grid.Columns.FirstOrDefault(gridColumn => gridColumn.DataGridColumn == header.Column);
                    return new TableViewHitInfo(column == null ? TableViewHitTest.None : TableViewHitTest.ColumnHeader, column);
                }

                if (current is DataGridRow)
                {
                    return new TableViewHitInfo(TableViewHitTest.Row, null);
                }
            }

            return new TableViewHitInfo(TableViewHitTest.None, null);
        }

        internal void Attach(GridControl gridControl)
        {
            this.grid = gridControl;
            this.grid.DataGrid.PreviewMouseRightButtonUp += this.HandleRightButtonUp;
        }

        /// <summary>
        ///   A view that is replaced lets go of the grid's right-click.
        /// </summary>
        internal void Detach()
        {
            this.grid.DataGrid.PreviewMouseRightButtonUp -= this.HandleRightButtonUp;
            this.grid = null;
        }

        private static DependencyObject GetParent(DependencyObject element)
        {
            return element is Visual ? VisualTreeHelper.GetParent(element) : LogicalTreeHelper.GetParent(element);
        }

        private DataGridCellInfo CellInfo(int rowHandle, GridColumn column)
        {
            return new DataGridCellInfo(this.grid.GetRow(rowHandle), column.DataGridColumn);
        }

        private void HandleRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            var hitInfo = this.CalcHitInfo(e.OriginalSource as DependencyObject);
            if (hitInfo.HitTest != TableViewHitTest.ColumnHeader)
            {
                return;
            }

            var menuEventArgs = new GridMenuEventArgs(GridMenuType.Column);
            if (this.ShowGridMenu != null)
            {
                this.ShowGridMenu(this, menuEventArgs);
            }

            var menu = new ContextMenu();
            menu.Items.Add(this.CreateSortItem("ItemSortAscending", "Sort Ascending", hitInfo.Column, ListSortDirection.Ascending));
            menu.Items.Add(this.CreateSortItem("ItemSortDescending", "Sort Descending", hitInfo.Column, ListSortDirection.Descending));
            foreach (var action in menuEventArgs.Customizations)
            {
                Apply(menu, action);
            }

            menu.IsOpen = true;
            e.Handled = true;
        }

        private static void Apply(ContextMenu menu, IControllerAction action)
        {
            var remove = action as RemoveBarItemAndLinkAction;
            if (remove != null)
            {
                var item = menu.Items.OfType<MenuItem>().FirstOrDefault(menuItem => (string)menuItem.Tag == remove.ItemName);
                if (item != null)
                {
                    menu.Items.Remove(item);
                }
            }
            else if (action is BarItemLinkSeparator)
            {
                menu.Items.Add(new Separator());
            }
            else
            {
                var button = action as BarButtonItem;
                if (button != null)
                {
                    var item = new MenuItem { Tag = button.Name, Header = button.Content };
                    item.Click += (sender, e) => button.PerformClick();
                    menu.Items.Add(item);
                }
            }
        }

        private MenuItem CreateSortItem(string name, string header, GridColumn column, ListSortDirection direction)
        {
            var item = new MenuItem { Tag = name, Header = header };
            item.Click += (sender, e) =>
            {
                this.grid.DataGrid.Items.SortDescriptions.Clear();
                this.grid.DataGrid.Items.SortDescriptions.Add(new SortDescription(column.FieldName, direction));
                column.DataGridColumn.SortDirection = direction;
            };
            return item;
        }
    }
}
