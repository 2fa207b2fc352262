/*
 * Modal window that lists choices and narrows them as the user types, each text change replacing
 * the list filter with a case-insensitive substring match. OK sets DialogResult to true, which
 * closes the window with that result.
 */
using System;
using System.Windows;
using System.Windows.Controls;
namespace Melrotra.CustomDialog.SelectSearch
{
    /// <summary>
    /// Interaction logic for SelectSearchDialogView.xaml
    /// </summary>
    public partial class SelectSearchDialogView : Window, ISelectSearchDialogView
    {
        public SelectSearchDialogView ()
        {
            InitializeComponent ();
        }

        public void SetViewModel<TResult> (ISelectSearchDialogViewModel<TResult> viewModel)
        {
            DataContext = viewModel;
        }

        private void OkClickHandler (object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }

        private void TxtSearch_TextChanged (object sender, TextChangedEventArgs e)
        {
            FilterText (txtSearch.Text);
        }

        private void FilterText (string searchText)
        {
            // Assigning Filter re-tests every item, and anything that is not a non-empty string is
            // hidden; for example, search "AB" keeps "Cab".
            ResultListBox.Items.Filter = (obj) =>
            {
                var result = obj as string;

                if (string.IsNullOrEmpty (result))
                {
                    return false;
                }                

                // An empty search matches at index 0, so clearing the box shows every non-empty
                // string again.
                var index = result.ToLower ().IndexOf (searchText.ToLower (), 0);
                return index > -1;
            };
        }

        /// <summary>
        /// Forwards to Window.ShowDialog, which blocks until the window closes.
        /// </summary>
        Nullable<bool> ISelectSearchDialogView.ShowDialog ()
        {
            return ShowDialog ();
        }
    }
}
