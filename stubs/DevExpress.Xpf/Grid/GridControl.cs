// Plain stand-in for the DevExpress grid control: a WPF DataGrid underneath, with the members the translations view calls.
namespace DevExpress.Xpf.Grid
{
    using System.Collections;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    ///   Base of the data controls.
    /// </summary>
    public abstract class DataControlBase : ContentControl
    {
        /// <summary>
        ///   Lets a grid be measured with infinite size; the DataGrid underneath sizes itself, so
        ///   the flag is only kept.
        /// </summary>
        public static bool AllowInfiniteGridSize { get; set; }
    }

    /// <summary>
    ///   Shows the rows of <see cref="ItemsSource"/> in the <see cref="Columns"/>; a row handle is
    ///   the index of a visible row.
    /// </summary>
    public class GridControl : DataControlBase
    {
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(GridControl), new PropertyMetadata(null, HandleItemsSourceChanged));

        public static readonly RoutedEvent ColumnsPopulatedEvent = EventManager.RegisterRoutedEvent("ColumnsPopulated", RoutingStrategy.Direct, typeof(RoutedEventHandler), typeof(GridControl));

        private TableView view;

        public GridControl()
        {
            this.DataGrid = new DataGrid { AutoGenerateColumns = false, CanUserAddRows = false, SelectionUnit = DataGridSelectionUnit.CellOrRowHeader };
            this.Content = this.DataGrid;
            this.Columns = new ObservableCollection<GridColumn>();
            this.Columns.CollectionChanged += this.HandleColumnsChanged;
            this.View = new TableView();
        }

        /// <summary>
        ///   Raised after <see cref="PopulateColumns"/> has built the columns.
        /// </summary>
        public event RoutedEventHandler ColumnsPopulated
        {
            add { this.AddHandler(ColumnsPopulatedEvent, value); }
            remove { this.RemoveHandler(ColumnsPopulatedEvent, value); }
        }

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)this.GetValue(ItemsSourceProperty); }
            set { this.SetValue(ItemsSourceProperty, value); }
        }

        public TableView View
        {
            get
            {
                return this.view;
            }

            set
            {
                if (this.view != null)
                {
                    this.view.Detach();
                }

                this.view = value;
                if (value != null)
                {
                    value.Attach(this);
                }
            }
        }

        public ObservableCollection<GridColumn> Columns { get; private set; }

        public int VisibleRowCount
        {
            get { return this.DataGrid.Items.Count; }
        }

        internal DataGrid DataGrid { get; private set; }

        public object GetRow(int rowHandle)
        {
            return this.DataGrid.Items[rowHandle];
        }

        /// <summary>
        ///   Replaces the columns by one for each field of the items, e.g. each column of a
        ///   DataView.
        /// </summary>
        public void PopulateColumns()
        {
            this.Columns.Clear();
            foreach (PropertyDescriptor property in this.GetItemProperties())
            {
                this.Columns.Add(new GridColumn { FieldName = property.Name });
            }

            this.RaiseEvent(new RoutedEventArgs(ColumnsPopulatedEvent, this));
        }

        private static void HandleItemsSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var grid = (GridControl)d;
            grid.DataGrid.ItemsSource = (IEnumerable)e.NewValue;
            // A source without own columns gets them from its fields, as the real grid does.
            if (grid.Columns.Count == 0 && e.NewValue != null)
            {
                grid.PopulateColumns();
            }
        }

        private PropertyDescriptorCollection GetItemProperties()
        {
            var typedList = this.ItemsSource as ITypedList;
            if (typedList != null)
            {
                return typedList.GetItemProperties(null);
            }

            var first = this.ItemsSource == null ? null : this.ItemsSource.Cast<object>().FirstOrDefault();
            return first == null ? PropertyDescriptorCollection.Empty : TypeDescriptor.GetProperties(first);
        }

        private void HandleColumnsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            this.DataGrid.Columns.Clear();
            foreach (var column in this.Columns)
            {
                this.DataGrid.Columns.Add(column.DataGridColumn);
            }
        }
    }
}
