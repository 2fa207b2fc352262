/*
 * Composes the select-search dialog with its WPF window replaced by a fake that picks a named item
 * and accepts or cancels. The dialog's Show must give the picked item on accept and null on
 * cancel.
 */
using System.Collections.Generic;
using System.Linq;
using Melrotra.CustomDialog.SelectSearch;
using Ninject;
using Xunit;

namespace Melrotra.Tests.Dialogs
{
    public class SelectSearchDialogTests
    {
        [Fact]
        public void TheDialogGivesTheItemPickedFromTheGivenItemsAndNothingWhenCancelled()
        {
            var window = new PickingWindow { Pick = "German (Germany)", Accept = true };
            // Extensions are off, so the kernel holds only the bindings below.
            var kernel = new StandardKernel(new NinjectSettings { LoadExtensions = false });
            // The bindings of SearchDialogModule, with the window (a WPF control) faked.
            kernel.Bind<ISelectSearchDialog<string>>().To<SelectSearchDialog<string>>();
            // ToConstant gives the same window to both Show calls, so changing Accept applies to
            // the second.
            kernel.Bind<ISelectSearchDialogView>().ToConstant(window);
            kernel.Bind(typeof(ISelectSearchDialogViewModel<>)).To(typeof(SelectSearchDialogViewModel<>));
            kernel.Bind<ISelectSearchDialogFactory>().To<SelectSearchDialogFactory>();

            var dialog = kernel.Get<ISelectSearchDialogFactory>().CreateSelectSearchDialog<string>();
            dialog.SetItems(new List<string> { "English (United States)", "German (Germany)" });

            Assert.Equal("German (Germany)", dialog.Show());
            window.Accept = false;
            // The fake still sets the return value, yet a cancel yields null.
            Assert.Null(dialog.Show());
        }

        /// <summary>
        /// Picks an item of the list its view model offers, as a user clicking it in the list box.
        /// </summary>
        private class PickingWindow : ISelectSearchDialogView
        {
            private ISelectSearchDialogViewModel<string> viewModel;

            public string Pick { get; set; }

            public bool Accept { get; set; }

            public bool? ShowDialog()
            {
                // Single throws unless Pick appears exactly once in the offered list.
                this.viewModel.ReturnValue = this.viewModel.ItemsList.Single(item => item == this.Pick);
                return this.Accept;
            }

            public void SetViewModel<TResult>(ISelectSearchDialogViewModel<TResult> viewModel)
            {
                // The cast holds only for dialogs over strings, the only kind this fake serves.
                this.viewModel = (ISelectSearchDialogViewModel<string>)viewModel;
            }
        }
    }
}
