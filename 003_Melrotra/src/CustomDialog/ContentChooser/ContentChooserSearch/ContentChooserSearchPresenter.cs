namespace Melrotra.CustomDialog.ContentChooser.ContentChooserSearch
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using Appccelerate.Events;
    using Common;
    using PatternBase;
    using Solution;
    using Solution.ContentReader;

    /// <summary>
    /// A presenter class for content search.
    /// </summary>
    public class ContentChooserSearchPresenter : IContentChooserSearchPresenter
    {
        /// <summary>
        /// The one worker is created in the constructor and reused for every search.
        /// </summary>
        private readonly IContentChooserSearchViewModel contentChooserSearchViewModel;

        private readonly IPathLocationProvider pathLocationProvider;

        private readonly IContentChooserFactory contentChooserFactory;

        private readonly IContentChooserSearchFactory contentChooserSearchFactory;

        private readonly IContentFileReaderStrategies contentFileReaderStrategies;

        private readonly ISearchStringParser searchStringParser;

        private readonly IFileSystemHandler fileSystemHandler;

        private readonly IAsynchronousWorkerFactory asynchronousWorkerFactory;

        private readonly IContentChooserItemViewModelComparer contentChooserItemViewModelComparer;

        private readonly IAsyncWorker asynchronousWorker;

        private IEnumerable<IDataItem> chooserRoots;

        private string itemsFilter;

        /// <summary>
        /// A search asked for while another still runs; it starts when the running one has ended.
        /// </summary>
        private string pendingSearchString;

        /// <summary>
        /// Initializes a new instance of the <see cref="ContentChooserSearchPresenter" /> class.
        /// </summary>
        /// <param name="contentChooserSearchViewModel">The content chooser search view model.</param>
        /// <param name="pathLocationProvider">An IPathLocationProvider instance.</param>
        /// <param name="contentChooserFactory">The content chooser factory.</param>
        /// <param name="contentChooserSearchFactory">The content chooser search factory.</param>
        /// <param name="contentFileReaderStrategies">The content file reader strategies for Solution.</param>
        /// <param name="searchStringParser">The search string parser.</param>
        /// <param name="fileSystemHandler">A file system handler instance.</param>
        /// <param name="asynchronousWorkerFactory">The asynchronous worker factory.</param>
        /// <param name="contentChooserItemViewModelComparer">The content chooser item view model comparer instance comparing ContentChooserItemViewModels.</param>
        public ContentChooserSearchPresenter(IContentChooserSearchViewModel contentChooserSearchViewModel, IPathLocationProvider pathLocationProvider, IContentChooserFactory contentChooserFactory, IContentChooserSearchFactory contentChooserSearchFactory, IContentFileReaderStrategies contentFileReaderStrategies, ISearchStringParser searchStringParser, IFileSystemHandler fileSystemHandler, IAsynchronousWorkerFactory asynchronousWorkerFactory, IContentChooserItemViewModelComparer contentChooserItemViewModelComparer)
        {
            this.contentChooserSearchViewModel = contentChooserSearchViewModel;
            this.pathLocationProvider = pathLocationProvider;
            this.contentChooserFactory = contentChooserFactory;
            this.contentChooserSearchFactory = contentChooserSearchFactory;
            this.contentFileReaderStrategies = contentFileReaderStrategies;
            this.searchStringParser = searchStringParser;
            this.fileSystemHandler = fileSystemHandler;
            this.asynchronousWorkerFactory = asynchronousWorkerFactory;
            this.contentChooserItemViewModelComparer = contentChooserItemViewModelComparer;
            // The handlers are wired once here. DoWork runs the search, DoProgressChanged receives
            // each match and DoCompleted reports the end of a search.
            this.asynchronousWorker = this.asynchronousWorkerFactory.CreateAsynchronousWorker(this.DoWork, this.DoProgressChanged, this.DoCompleted);
            // Matches are sent through ReportProgress and stopped through CancelAsync, so both
            // flags are switched on here for the worker's whole lifetime.
            this.asynchronousWorker.WorkerReportsProgress = true;
            this.asynchronousWorker.WorkerSupportsCancellation = true;
        }

        /// <summary>
        /// Occurs when [update search status].
        /// </summary>
        public event EventHandler<EventArgs<SearchStatus>> UpdateSearchStatus;

        /// <summary>
        /// The different statuses a search can have.
        /// </summary>
        public enum SearchStatus
        {
            /// <summary>
            /// The search is still progress.
            /// </summary>
            SearchInProgress, 

            /// <summary>
            /// The search has finished.
            /// </summary>
            SearchFinished
        }

        /// <summary>
        /// Initializes the specified chooser roots.
        /// </summary>
        /// <param name="chooserRoots">The chooser roots.</param>
        /// <param name="itemsFilter">The items filter.</param>
        public void Initialize(IEnumerable<IDataItem> chooserRoots, string itemsFilter)
        {
            // This must run before PerformSearch. DoWork enumerates chooserRoots, and
            // FindFilesWithMatchingExtension formats itemsFilter, which throws when it is null.
            this.chooserRoots = chooserRoots;
            this.itemsFilter = itemsFilter;
        }

        /// <summary>
        /// Shows this instance.
        /// </summary>
        public void Show()
        {
        }

        /// <summary>
        /// Saves this instance.
        /// </summary>
        public void Save()
        {
        }

        /// <summary>
        /// Performs the search.
        /// </summary>
        /// <param name="searchString">The search string.</param>
        public void PerformSearch(string searchString)
        {
            // Results are cleared even when the search string is null or empty. An empty search
            // therefore empties the list without raising any status event.
            this.contentChooserSearchViewModel.SearchResults.Clear();
            if (!string.IsNullOrEmpty(searchString))
            {
                // InProgress is raised before the worker starts, so listeners see it before any
                // result and before the SearchFinished from DoCompleted.
                this.RaiseUpdateSearchStatus(SearchStatus.SearchInProgress);

                // The worker runs one search at a time, so a running one is stopped first.
                if (this.asynchronousWorker.IsBusy)
                {
                    this.pendingSearchString = searchString;
                    this.asynchronousWorker.CancelAsync();
                    return;
                }

                // Perform search asynchronously.
                this.asynchronousWorker.RunWorkerAsync(searchString);
            }
        }

        /// <summary>
        /// Cancels the search.
        /// </summary>
        public void CancelSearch()
        {
            this.pendingSearchString = null;
            this.asynchronousWorker.CancelAsync();
        }

        private void DoWork(object sender, DoWorkEventArgs e)
        {
            // Argument is the non-empty string handed to RunWorkerAsync in PerformSearch.
            string searchString = e.Argument.ToString();
            IList<IContentItemFilter> contentItemFilters = this.searchStringParser.Parse(searchString);

            // If the parser yields no filters, nothing is searched. Without this check the AND
            // loops would start from true and every directory and file would match.
            if (!contentItemFilters.Any())
            {
                return;
            }

            // Cancellation is checked between roots and before each directory and file. Returning
            // early does not flag the result as cancelled, and DoCompleted raises SearchFinished
            // in every case.
            foreach (IDataItem dataItem in this.chooserRoots)
            {
                if (this.asynchronousWorker.CancellationPending)
                {
                    // Check if cancel button was pressed.
                    return;
                }

                string rootFolder = this.pathLocationProvider.GetPath(dataItem);
                // A root whose path does not exist is skipped without any report.
                if (this.fileSystemHandler.DirectoryExists(rootFolder))
                {
                    // Directories are reported before files for each root. The final order still
                    // comes from the sort in DoProgressChanged.
                    this.GetDirectories(contentItemFilters, rootFolder);
                    this.GetFiles(contentItemFilters, rootFolder);
                }
            }
        }

        private void DoProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Both callers of ReportProgress pass an IContentChooserItemViewModel as the user
            // state.
            // Matches that a stopped search reported before it ended are dropped.
            if (this.asynchronousWorker.CancellationPending)
            {
                return;
            }

            IContentChooserItemViewModel foundItem = e.UserState.CastTo<IContentChooserItemViewModel>();
            this.contentChooserSearchViewModel.SearchResults.Add(foundItem);
            // The whole list is re-sorted after every add, so it stays in comparer order at all
            // times. N matches mean N sorts.
            this.contentChooserSearchViewModel.SearchResults.Sort(this.contentChooserItemViewModelComparer);
        }

        private void DoCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (this.pendingSearchString != null)
            {
                var searchString = this.pendingSearchString;
                this.pendingSearchString = null;
                this.asynchronousWorker.RunWorkerAsync(searchString);
                return;
            }

            this.RaiseUpdateSearchStatus(SearchStatus.SearchFinished);
        }

        private void GetDirectories(IList<IContentItemFilter> contentItemFilters, string rootFolder)
        {
            // The "*" pattern leaves all narrowing to the filters below.
            IList<string> directories = this.fileSystemHandler.FindDirectories(rootFolder, "*");

            foreach (string directory in directories)
            {
                if (this.asynchronousWorker.CancellationPending)
                {
                    // Check if cancel button was pressed.
                    return;
                }

                // All filters must match. Because && short-circuits, filters after the first
                // failing one are not called. Field and file filters always reject directories, so
                // any such filter in the list drops every directory.
                bool filterMatches = true;
                foreach (IContentItemFilter contentItemFilter in contentItemFilters)
                {
                    filterMatches = filterMatches && contentItemFilter.DirectoryMeetsCriteria(directory);
                }

                // If all found directories meet the search criteria we can create ContentChooserItemViewModels for them.
                if (filterMatches)
                {
                    IContentChooserItemViewModel contentChooserItemViewModel = this.contentChooserFactory.CreateContentChooserItemViewModel();
                    contentChooserItemViewModel.Caption = this.fileSystemHandler.GetFileName(directory);
                    contentChooserItemViewModel.Path = directory;
                    contentChooserItemViewModel.IsFolder = true;

                    // The percentage is unused. DoProgressChanged reads only the user state.
                    this.asynchronousWorker.ReportProgress(0, contentChooserItemViewModel);
                }
            }
        }

        private void GetFiles(IList<IContentItemFilter> contentItemFilters, string rootFolder)
        {
            IEnumerable<string> filesWithMatchingExtension = this.FindFilesWithMatchingExtension(rootFolder);

            // Loop through all files with matching extension.
            foreach (string file in filesWithMatchingExtension)
            {
                if (this.asynchronousWorker.CancellationPending)
                {
                    // Check if cancel button was pressed.
                    return;
                }

                // The properties reader is chosen per file by its extension.
                IFilePropertiesReader contentFilePropertiesReader = this.contentFileReaderStrategies.GetFilePropertiesReader(this.fileSystemHandler.GetFileExtension(file));
                // A fresh list is made for each file, so property hits never carry over between
                // files. It is shared across the filters, so each filter's hits accumulate here.
                List<KeyValuePair<string, string>> matchedProperties = new List<KeyValuePair<string, string>>();

                // Loop through all the filters.
                bool filterMatches = true;
                foreach (IContentItemFilter contentItemFilter in contentItemFilters)
                {
                    filterMatches = filterMatches && contentItemFilter.FileMeetsCriteria(file, contentFilePropertiesReader, matchedProperties);
                }

                // If all found files meet the found filter criteria we can create ContentChooserItemViewModels for them.
                if (filterMatches)
                {
                    IPreviewableContentChooserSearchResultItemViewModel contentChooserItemViewModel = this.CreatePreviewableItemViewModel(matchedProperties, file);
                    this.asynchronousWorker.ReportProgress(0, contentChooserItemViewModel);
                }
            }
        }

        private IEnumerable<string> FindFilesWithMatchingExtension(string rootFolder)
        {
            // itemsFilter is a format string whose {0} placeholder is removed. For example,
            // "*{0}.xyz" becomes "*.xyz".
            return this.fileSystemHandler.FindFilesRecursively(rootFolder, string.Format(this.itemsFilter, string.Empty));
        }

        private IPreviewableContentChooserSearchResultItemViewModel CreatePreviewableItemViewModel(IEnumerable<KeyValuePair<string, string>> matchedProperties, string foundFile)
        {
            IPreviewableContentChooserSearchResultItemViewModel contentChooserItemViewModel = this.contentChooserSearchFactory.CreatePreviewableContentChooserSearchResultItemViewModel();
            contentChooserItemViewModel.Caption = this.fileSystemHandler.GetFileName(foundFile);

            // This piece of code is needed to overcome a bug within the DevExpress control. The problem is that the toolTip is not updated when we set a new list with items again.
            // By automatically add items to the ObservableCollection we have the desired behavior.
            foreach (var keyValuePair in matchedProperties)
            {
                contentChooserItemViewModel.FoundInProperties.Add(keyValuePair);
            }

            contentChooserItemViewModel.Path = foundFile;
            contentChooserItemViewModel.IsFolder = false;
            return contentChooserItemViewModel;
        }

        private void RaiseUpdateSearchStatus(SearchStatus searchStatus)
        {
            if (this.UpdateSearchStatus != null)
            {
                // The sender is always null, so handlers cannot tell presenters apart by sender.
                this.UpdateSearchStatus(null, new EventArgs<SearchStatus>(searchStatus));
            }
        }
    }
}
