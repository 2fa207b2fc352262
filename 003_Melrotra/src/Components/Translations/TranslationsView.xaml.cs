/*
 * Code-behind for a translations grid that keeps the injected view model's focused column, focused
 * row and selection flags in step with what the grid shows. Event-broker topics handled on the
 * user interface thread refocus a column or a row after the data changes, and a columns-populated
 * handler re-applies the focused column. Mouse handlers clear the selection on each press, then
 * toggle a whole column on a header click or mark a row as selected on release. The column header
 * menu loses several built-in items and gains a switch for the auto filter row.
 */
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Appccelerate.EventBroker;
using Appccelerate.EventBroker.Handlers;
using Appccelerate.Events;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Grid;
using Melrotra.Common;
using Ninject;
using Melrotra.Components.Base;
using Melrotra.PatternBase;

namespace Melrotra.Components.Translations
{
    public partial class TranslationsView : ComponentViewBase
    {
        public TranslationsView()
        {
            // Set before InitializeComponent so it already applies when the grid declared in the
            // markup is created; it is a static setting, so it affects every grid.
            DataControlBase.AllowInfiniteGridSize = true;
            InitializeComponent();
            // Gives the grid the copy, paste and cut bindings built by the base view.
            grid.CommandBindings.AddRange(CreateCopyPasteCutCommandBindings());
        }

        /// <summary>
        /// Ninject calls this after construction, and viewModel stays null until then, so every
        /// handler below depends on it having run.
        /// </summary>
        [Inject]
        public void Initialize(ITranslationsViewModel translationsViewModel)
        {
            viewModel = translationsViewModel;
            DataContext = viewModel;
        }

        [EventSubscription("topic://TranslationColumnChanged", typeof(OnUserInterface))]
        public void HandleTranslationColumnChanged(object sender, EventArgs<string> eventArgs)
        {
            // Columns are rebuilt first so that a newly added field can be found; if no column
            // matches, FocusedColumn becomes null.
            grid.PopulateColumns();
            viewModel.FocusedColumn = grid.Columns
                                          .Where(column => column.FieldName == eventArgs.Value)
                                          .FirstOrDefault();
        }

        [EventSubscription("topic://TranslationRowChanged", typeof(OnUserInterface))]
        public void HandleTranslationRowChanged(object sender, EventArgs<int> eventArgs)
        {
            // Skipped when the grid is empty; otherwise the event value is passed to GetRow as the
            // row to focus.
            if (grid.VisibleRowCount > 0)
            {
                viewModel.FocusedRow = grid.GetRow(eventArgs.Value)
                                           .CastTo<DataRowView>();
            }
        }

        private void AdaptGridMenu(object sender, GridMenuEventArgs e)
        {
            // Only column header menus are changed; every other menu type keeps its default items.
            if (e.MenuType != GridMenuType.Column)
            {
                return;
            }

            e.Customizations.Add(new RemoveBarItemAndLinkAction {
                ItemName = "ItemColumnChooser"
            });
            e.Customizations.Add(new RemoveBarItemAndLinkAction {
                ItemName = "ItemGroupColumn"
            });
            e.Customizations.Add(new RemoveBarItemAndLinkAction {
                ItemName = "ItemGroupBox"
            });
            e.Customizations.Add(new RemoveBarItemAndLinkAction {
                ItemName = "FilterEditor"
            });
            e.Customizations.Add(new BarItemLinkSeparator());
            var autoFilterRowMenuItem = new BarButtonItem {
                Name = "autoFilterRowMenuItem",
                Content = viewModel.AutoFilterRowText
            };
            // The label is read once, when the menu opens; a click runs the view model's switch.
            autoFilterRowMenuItem.ItemClick += viewModel.AutoFilterRowSwitch;
            e.Customizations.Add(autoFilterRowMenuItem);
        }

        private void HandleColumnsPopulated(object sender, RoutedEventArgs e)
        {
            UpdateLayout();
            RefreshSelectedCell();
        }

        private void RefreshSelectedCell()
        {
            if (viewModel.FocusedColumn == null)
            {
                viewModel.FocusedColumn = grid.Columns.FirstOrDefault();
                if (viewModel.FocusedColumn == null)
                {
                    return;
                }
            }
            GridColumn focusedColumn = viewModel.FocusedColumn;
            // Focus is moved to another column and then set back to the saved one, so the setter
            // runs twice and ends on the original column: a non-id column moves to Columns[0]
            // first, and the id column moves to Columns[1] when one exists.
            if (viewModel.FocusedColumn.FieldName != "id")
            {
                viewModel.FocusedColumn = grid.Columns[0];
            }
            else if (grid.Columns.Count > 1)
            {
                viewModel.FocusedColumn = grid.Columns[1];
            }
            viewModel.FocusedColumn = focusedColumn;
        }

        private void HandleContainerPreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Runs on every press, so any click first clears the selection and both flags.
            ResetSelection();
            var hitInfo = ((TableView)grid.View).CalcHitInfo(e.OriginalSource as DependencyObject);
            if (hitInfo.HitTest == TableViewHitTest.ColumnHeader)
            {
                viewModel.FocusedColumn = hitInfo.Column;
                // Each visible row's cell in the clicked column is toggled, all inside one
                // begin/end selection batch.
                translationsGridView.BeginSelection();
                for (int rowIndex = 0; rowIndex < grid.VisibleRowCount; ++rowIndex)
                {
                    if (translationsGridView.IsCellSelected(rowIndex, hitInfo.Column))
                    {
                        translationsGridView.UnselectCell(rowIndex, hitInfo.Column);
                    }
                    else
                    {
                        translationsGridView.SelectCell(rowIndex, hitInfo.Column);
                    }
                }
                translationsGridView.EndSelection();
                viewModel.ColumnIsSelected = true;
                // Marks the press as handled, so the grid does not process this header click any
                // further.
                e.Handled = true;
            }
        }

        private void HandleGridMouseUp(object sender, MouseButtonEventArgs e)
        {
            var hitInfo = ((TableView)grid.View).CalcHitInfo(e.OriginalSource as DependencyObject);
            // Only a release over a row sets RowIsSelected; both flags were already cleared when
            // the button was pressed.
            if (hitInfo.HitTest == TableViewHitTest.Row)
            {
                viewModel.RowIsSelected = true;
                e.Handled = true;
            }
        }

        private void ResetSelection()
        {
            translationsGridView.ClearSelection();
            viewModel.RowIsSelected = false;
            viewModel.ColumnIsSelected = false;
        }

        private ITranslationsViewModel viewModel;
    }
}
