namespace Melrotra.CustomDialog.ContentChooser
{
    using System;
    using Melrotra.CustomDialog.ContentChooser.ContentChooserSearch;

    /// <summary>
    /// The search button: it searches for the dialog's search text, or clears the search while
    /// its results are shown. Enter in the search box always searches anew, Escape clears.
    /// </summary>
    public class PerformClearSearchCommand : IPerformClearSearchCommand
    {
        /// <summary>
        /// The button image while no results are shown.
        /// </summary>
        public const string PerformSearchImage = "/melrotra.Solution;component/CustomDialog/ContentChooser/Images/performsearch_default_16.png";

        private readonly IContentChooserDialogViewModel contentChooserDialogViewModel;
        private readonly IContentChooserSearchPresenter contentChooserSearchPresenter;

        public PerformClearSearchCommand(IContentChooserDialogViewModel contentChooserDialogViewModel, IContentChooserSearchPresenter contentChooserSearchPresenter)
        {
            this.contentChooserDialogViewModel = contentChooserDialogViewModel;
            this.contentChooserSearchPresenter = contentChooserSearchPresenter;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            if (this.contentChooserDialogViewModel.ShowSearchResults)
            {
                this.ClearSearch();
            }
            else
            {
                this.PerformSearch();
            }
        }

        public void HandleSearchBoxEnterPressed(object sender, EventArgs e)
        {
            this.PerformSearch();
        }

        public void HandleSearchBoxCancelPressed(object sender, EventArgs e)
        {
            this.ClearSearch();
        }

        /// <summary>
        /// An empty or blank search text clears instead of searching.
        /// </summary>
        private void PerformSearch()
        {
            if (string.IsNullOrWhiteSpace(this.contentChooserDialogViewModel.SearchString))
            {
                this.ClearSearch();
                return;
            }

            this.contentChooserDialogViewModel.IsSearching = true;
            this.contentChooserDialogViewModel.ShowSearchResults = true;
            this.contentChooserSearchPresenter.PerformSearch(this.contentChooserDialogViewModel.SearchString);
        }

        /// <summary>
        /// Stops a running search; the empty search then empties the result list.
        /// </summary>
        private void ClearSearch()
        {
            this.contentChooserSearchPresenter.CancelSearch();
            this.contentChooserSearchPresenter.PerformSearch(string.Empty);
            this.contentChooserDialogViewModel.SearchString = string.Empty;
            this.contentChooserDialogViewModel.IsSearching = false;
            this.contentChooserDialogViewModel.ShowSearchResults = false;
            this.contentChooserDialogViewModel.PerformClearSearchImage = PerformSearchImage;
        }
    }
}
