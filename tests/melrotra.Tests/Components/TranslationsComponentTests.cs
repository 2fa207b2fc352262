/*
 * Seeds the test solution with one translation in two languages, then composes a kernel with the
 * translations view model and the select-search dialog bindings. The test drives the translations
 * commands against the DataTable that the presenter builds. Its columns are an id column plus one
 * per language code, and each row is a translation id with its values. After a row is added and a
 * language column and a row are deleted, the presenter and the solution are saved, and the
 * solution's translations are read back.
 */
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using DevExpress.Xpf.Grid;
using Melrotra.Components.Translations;
using Melrotra.CustomDialog.SelectSearch;
using Melrotra.Localization.TranslationsBase;
using Melrotra.Solution;
using Melrotra.Tests.Solution;
using Ninject;
using Xunit;

namespace Melrotra.Tests.Components
{
    /// <summary>
    /// The translations component's commands on its view model, with the table its presenter makes
    /// of the solution's translations; the grid and the language dialog are WPF and stay out.
    /// </summary>
    public class TranslationsComponentTests
    {
        /// <summary>
        /// Adding the picked language's column needs the language converter, a WPF value
        /// converter, so here the dialog is cancelled after the languages it offers are seen.
        /// </summary>
        [Fact]
        public void TheCommandsAddAndDeleteALanguageColumnAndATranslationRowAndSavingKeepsTheRest()
        {
            using (var solution = new TestSolution())
            {
                var greeting = new Translation { Id = "Greeting" };
                // Each SetValue adds a language, and the table gets a column for each.
                greeting.SetValue(new CultureInfo(1033), "Hello");
                greeting.SetValue(new CultureInfo(1031), "Hallo");
                solution.Translations.Add(greeting);
                // The fake view is bound as a constant, so the test can read what it was offered
                // after the command runs.
                var dialog = new CancelledDialog();
                using (var kernel = solution.CreateKernel())
                {
                    // A singleton, so the presenter, the commands and the test share one view
                    // model and one table.
                    kernel.Bind<ITranslationsViewModel>().To<TranslationsViewModel>().InSingletonScope();
                    // SearchDialogModule's bindings, its window (a WPF control) faked.
                    kernel.Bind<ISelectSearchDialog<string>>().To<SelectSearchDialog<string>>();
                    kernel.Bind<ISelectSearchDialogView>().ToConstant(dialog);
                    kernel.Bind(typeof(ISelectSearchDialogViewModel<>)).To(typeof(SelectSearchDialogViewModel<>));
                    kernel.Bind<ISelectSearchDialogFactory>().To<SelectSearchDialogFactory>();
                    TestSolution.Load(kernel);
                    var presenter = kernel.Get<TranslationsPresenter>();
                    presenter.Show();
                    var viewModel = kernel.Get<ITranslationsViewModel>();
                    var table = viewModel.TranslationsData.Value;
                    // After the id column, the columns are named by the language codes as strings.
                    Assert.Equal(new[] { "id", "1033", "1031" }, Columns(table));

                    // The dialog is cancelled, so no column is added, and the offer leaves out
                    // languages already in the table.
                    kernel.Get<AddLanguageCommand>().Execute();
                    Assert.Contains(new CultureInfo(1036).DisplayName, dialog.Offered);
                    Assert.DoesNotContain(new CultureInfo(1031).DisplayName, dialog.Offered);
                    Assert.DoesNotContain(new CultureInfo(1033).DisplayName, dialog.Offered);
                    Assert.Equal(3, table.Columns.Count);

                    var addTranslation = kernel.Get<AddTranslationCommand>();
                    addTranslation.Execute();
                    // Right after adding, the command is disabled while the new empty row stands.
                    Assert.False(addTranslation.CanExecute());
                    // The new row is appended at index 1 with an empty string in every column.
                    Assert.Equal(new object[] { string.Empty, string.Empty, string.Empty }, table.Rows[1].ItemArray);
                    table.Rows[1].ItemArray = new object[] { "Farewell", "Goodbye", "Auf Wiedersehen" };

                    var deleteLanguage = kernel.Get<DeleteLanguageCommand>();
                    // Only the column's FieldName is set, and that is the language code the
                    // command deletes.
                    viewModel.FocusedColumn = new GridColumn { FieldName = "1033" };
                    // Focusing a column is not enough: ColumnIsSelected must also be true.
                    Assert.False(deleteLanguage.CanExecute());
                    viewModel.ColumnIsSelected = true;
                    deleteLanguage.Execute();
                    Assert.Equal(new[] { "id", "1031" }, Columns(table));
                    // The command clears the selection flag after deleting.
                    Assert.False(viewModel.ColumnIsSelected);

                    var deleteTranslation = kernel.Get<DeleteTranslationCommand>();
                    // Row 0 is the seeded Greeting row, so the Farewell row is the one left.
                    viewModel.FocusedRow = table.DefaultView[0];
                    viewModel.RowIsSelected = true;
                    deleteTranslation.Execute();
                    Assert.Equal("Farewell", table.Rows.Cast<DataRow>().Single()[0]);
                    Assert.False(viewModel.RowIsSelected);

                    presenter.Save();
                    kernel.Get<ISolutionHandler>().Save();
                }

                var saved = Assert.Single(solution.Translations);
                Assert.Equal("Farewell", saved.Id);
                // Farewell keeps only the language still in the table: its value for the deleted
                // column is dropped, and Greeting is gone.
                Assert.Equal(new[] { "1031:Auf Wiedersehen" }, saved.TranslationItems.Select(item => item.Language.LCID + ":" + item.Value));
            }
        }

        private static IEnumerable<string> Columns(DataTable table)
        {
            return table.Columns.Cast<DataColumn>().Select(column => column.ColumnName);
        }

        /// <summary>
        /// Sees the languages offered, then is cancelled, as a user closing the window.
        /// </summary>
        private class CancelledDialog : ISelectSearchDialogView
        {
            private ISelectSearchDialogViewModel<string> viewModel;

            public IList<string> Offered { get; private set; }

            public bool? ShowDialog()
            {
                // Reads the items from the view model given through SetViewModel, which must have
                // been called before.
                this.Offered = this.viewModel.ItemsList;
                // A false result reports the dialog as closed without a choice.
                return false;
            }

            public void SetViewModel<TResult>(ISelectSearchDialogViewModel<TResult> viewModel)
            {
                // The cast holds only for string results, the type bound for the dialog above.
                this.viewModel = (ISelectSearchDialogViewModel<string>)viewModel;
            }
        }
    }
}
