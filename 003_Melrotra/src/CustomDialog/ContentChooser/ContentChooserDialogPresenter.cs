/*
 * Coordinates the content chooser's four panes (source tree, search results, target and preview),
 * each with its own presenter and view, inside one main view. Initialize stores the caller's
 * containers and preselected item names, sets up the main view and sub-presenters, and places the
 * child controls and commands in the view model. It also subscribes the handlers that link the
 * panes. Preselection is applied only when the main control raises Loaded. Show and Save fan out
 * to the source, preview and target presenters. Save then copies each target container's items
 * into the caller's container with the same InsertPosition.
 */
namespace Melrotra.CustomDialog.ContentChooser
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using Appccelerate.Events;
    using Melrotra.CustomDialog.ContentChooser.ContentChooserPreview;
    using Melrotra.CustomDialog.ContentChooser.ContentChooserSearch;
    using Melrotra.CustomDialog.ContentChooser.ContentChooserSource;
    using Melrotra.CustomDialog.ContentChooser.ContentChooserTarget;
    using Melrotra.Localization.Engine;
    using Melrotra.Solution.DataItemContainer;

    public class ContentChooserDialogPresenter : IContentChooserDialogPresenter
    {
        private readonly IContentChooserDialogView contentChooserDialogView;
        private readonly IContentChooserDialogViewModel contentChooserDialogViewModel;
        private readonly IContentChooserSourcePresenter contentChooserSourcePresenter;
        private readonly IContentChooserSourceView contentChooserSourceView;
        private readonly IContentChooserSearchPresenter contentChooserSearchPresenter;
        private readonly IContentChooserSearchView contentChooserSearchView;
        private readonly IContentChooserTargetPresenter contentChooserTargetPresenter;
        private readonly IContentChooserTargetView contentChooserTargetView;
        private readonly IContentChooserTargetViewModel contentChooserTargetViewModel;
        private readonly IContentChooserPreviewPresenter contentChooserPreviewPresenter;
        private readonly IContentChooserPreviewView contentChooserPreviewView;
        private readonly IUseContentCommand useContentCommand;
        private readonly IRemoveContentCommand removeContentCommand;
        private readonly IPerformClearSearchCommand performClearSearchCommand;
        /// <summary>
        /// The caller's own list. Result returns this same reference, so items Save adds land in
        /// the caller's container objects.
        /// </summary>
        private IList<IContentContainer> contentContainers;
        /// <summary>
        /// May be null, in which case nothing is preselected when the view loads.
        /// </summary>
        private IList<string> selectedItems;

        public ContentChooserDialogPresenter(
            IContentChooserDialogView contentChooserDialogView,
            IContentChooserDialogViewModel contentChooserDialogViewModel,
            IContentChooserSourcePresenter contentChooserSourcePresenter,
            IContentChooserSourceView contentChooserSourceView,
            IContentChooserSearchPresenter contentChooserSearchPresenter,
            IContentChooserSearchView contentChooserSearchView,
            IContentChooserTargetPresenter contentChooserTargetPresenter,
            IContentChooserTargetView contentChooserTargetView,
            IContentChooserTargetViewModel contentChooserTargetViewModel,
            IContentChooserPreviewPresenter contentChooserPreviewPresenter,
            IContentChooserPreviewView contentChooserPreviewView,
            IUseContentCommand useContentCommand,
            IRemoveContentCommand removeContentCommand,
            IPerformClearSearchCommand performClearSearchCommand)
        {
            this.contentChooserDialogView = contentChooserDialogView;
            this.contentChooserDialogViewModel = contentChooserDialogViewModel;
            this.contentChooserSourcePresenter = contentChooserSourcePresenter;
            this.contentChooserSourceView = contentChooserSourceView;
            this.contentChooserSearchPresenter = contentChooserSearchPresenter;
            this.contentChooserSearchView = contentChooserSearchView;
            this.contentChooserTargetPresenter = contentChooserTargetPresenter;
            this.contentChooserTargetView = contentChooserTargetView;
            this.contentChooserTargetViewModel = contentChooserTargetViewModel;
            this.contentChooserPreviewPresenter = contentChooserPreviewPresenter;
            this.contentChooserPreviewView = contentChooserPreviewView;
            this.useContentCommand = useContentCommand;
            this.removeContentCommand = removeContentCommand;
            this.performClearSearchCommand = performClearSearchCommand;
        }

        /// <summary>
        /// Raised with true when at least one target container holds an item, and false otherwise.
        /// </summary>
        public event EventHandler<EventArgs<bool>> RaiseControlHasChosenItemsChanged;

        public UserControl ViewAsUserControl
        {
            get { return this.contentChooserDialogView.AsUserControl; }
        }

        public IEnumerable<IContentContainer> Result
        {
            get { return this.contentContainers; }
        }

        /// <summary>
        /// The search presenter is initialized but is neither shown nor saved here.
        /// </summary>
        public void Show()
        {
            this.contentChooserSourcePresenter.Show();
            this.contentChooserPreviewPresenter.Show();
            this.contentChooserTargetPresenter.Show();
        }

        /// <summary>
        /// The sub-presenters save first, then the target view model's items are copied out.
        /// </summary>
        public void Save()
        {
            this.contentChooserSourcePresenter.Save();
            this.contentChooserPreviewPresenter.Save();
            this.contentChooserTargetPresenter.Save();

            foreach (var contentContainer in this.contentChooserTargetViewModel.ContentContainers)
            {
                // Containers are matched by InsertPosition. If several caller containers share a
                // position, the first one wins. If none matches, First throws
                // InvalidOperationException.
                var targetContainer = this.contentContainers.First(containerItem => containerItem.InsertPosition == contentContainer.InsertPosition);

                foreach (var contentChooserItemViewModel in contentContainer)
                {
                    // Items are appended to whatever SelectedItems already holds, and nothing is
                    // cleared first.
                    targetContainer.SelectedItems.Add(contentChooserItemViewModel);
                }
            }
        }

        /// <summary>
        /// Save and Result depend on the containers stored here, so this must run before them.
        /// </summary>
        public void Initialize(
            IEnumerable<IChooserRootDataItem> chooserRoots,
            IList<IContentContainer> containers,
            IList<string> selectedItems,
            string itemsFilter)
        {
            this.contentContainers = containers;
            this.selectedItems = selectedItems;

            // contentContainers is assigned above before this point because
            // InitializeSubPresenters hands that field to the target presenter. The main view also
            // receives its view model before the child controls and commands are set on it.
            this.InitializeMainView();
            this.InitializeSubPresenters(itemsFilter, chooserRoots);
            this.SetChildControls();
            this.SetCommands();
            // Handlers are added with += and never removed in this class. Each Initialize call on
            // the same instance therefore adds another set.
            this.BindEventHandling();

            this.useContentCommand.Initialize(itemsFilter);
            // The button starts with the search icon. HandleUpdateSearchStatus switches it to the
            // clear-search icon once a search finishes.
            this.contentChooserDialogViewModel.PerformClearSearchImage = PerformClearSearchCommand.PerformSearchImage;
        }

        private void SetCommands()
        {
            this.contentChooserDialogViewModel.UseContentCommand = this.useContentCommand;
            this.contentChooserDialogViewModel.PerformClearSearchCommand = this.performClearSearchCommand;
        }

        /// <summary>
        /// Source and search get the same roots and filter. The target is seeded from the caller's
        /// containers.
        /// </summary>
        private void InitializeSubPresenters(string itemsFilter, IEnumerable<IChooserRootDataItem> chooserRoots)
        {
            this.contentChooserSourcePresenter.Initialize(chooserRoots, itemsFilter);
            this.contentChooserSearchPresenter.Initialize(chooserRoots, itemsFilter);
            this.contentChooserTargetPresenter.Initialize(this.contentContainers);
        }

        private void InitializeMainView()
        {
            this.contentChooserDialogView.Initialize(this.contentChooserDialogViewModel);
        }

        /// <summary>
        /// The child views' controls are handed to the view model so the main view can host them.
        /// </summary>
        private void SetChildControls()
        {
            this.contentChooserDialogViewModel.ContentChooserSource = this.contentChooserSourceView.AsUserControl;
            this.contentChooserDialogViewModel.ContentChooserSearchResults = this.contentChooserSearchView.AsUserControl;
            this.contentChooserDialogViewModel.ContentChooserTarget = this.contentChooserTargetView.AsUserControl;
            this.contentChooserDialogViewModel.ContentChooserPreview = this.contentChooserPreviewView.AsUserControl;
        }

        /// <summary>
        /// Double-clicks in the source or search pane, and drops onto the target, all go to the use
        /// command. Selection changes in any pane set the view model's SelectedPreviewableItem. The
        /// view model's SelectedPreviewableItemChanged in turn drives the preview presenter. Only
        /// source and search report plain selection changes to the use command.
        /// </summary>
        private void BindEventHandling()
        {
            this.contentChooserDialogViewModel.SelectedPreviewableItemChanged += this.contentChooserPreviewPresenter.HandlePreviewableItemChanged;

            this.contentChooserSourceView.ContentItemDoubleClicked += this.useContentCommand.HandleUseItem;
            this.contentChooserSearchView.ContentItemDoubleClicked += this.useContentCommand.HandleUseItem;

            this.contentChooserSourceView.SelectedItemChanged += this.useContentCommand.HandleSelectedItemChanged;
            this.contentChooserSourceView.SelectedPreviewableItemChanged += this.HandleSelectedItemChanged;

            this.contentChooserSearchView.SelectedItemChanged += this.useContentCommand.HandleSelectedItemChanged;
            this.contentChooserSearchView.SelectedPreviewableItemChanged += this.HandleSelectedItemChanged;

            this.contentChooserTargetView.SelectedPreviewableItemChanged += this.HandleSelectedItemChanged;

            this.contentChooserTargetView.ItemDropped += this.useContentCommand.HandleAddedItem;

            this.contentChooserDialogView.SearchBoxEnterPressed += this.performClearSearchCommand.HandleSearchBoxEnterPressed;
            this.contentChooserDialogView.SearchBoxCancelPressed += this.performClearSearchCommand.HandleSearchBoxCancelPressed;

            this.contentChooserSearchPresenter.UpdateSearchStatus += this.HandleUpdateSearchStatus;
            // Preselection waits for Loaded. WPF can raise Loaded more than once, for example when
            // the control is re-added to the visual tree, and each time UseItems runs again.
            this.contentChooserDialogView.AsUserControl.Loaded += this.HandleFormLoaded;
            // Adding and removing both funnel into the same handler, so the accept state is
            // recomputed after either.
            this.useContentCommand.ItemsAdded += this.HandleTargetItemsChanged;
            this.removeContentCommand.ItemsRemoved += this.HandleTargetItemsChanged;
        }

        private void SelectItems()
        {
            if (this.selectedItems != null)
            {
                this.useContentCommand.UseItems(this.selectedItems);
            }
        }

        private void HandleSelectedItemChanged(object sender, EventArgs<IPreviewableContentChooserItemViewModel> e)
        {
            this.contentChooserDialogViewModel.SelectedPreviewableItem = e.Value;
        }

        private void HandleUpdateSearchStatus(object sender, EventArgs<ContentChooserSearchPresenter.SearchStatus> e)
        {
            // Only SearchFinished is acted on here, and other statuses are ignored. It clears
            // IsSearching and shows the clear-search icon.
            if (e.Value == ContentChooserSearchPresenter.SearchStatus.SearchFinished)
            {
                this.contentChooserDialogViewModel.IsSearching = false;
                this.contentChooserDialogViewModel.PerformClearSearchImage = "/melrotra.Solution;component/CustomDialog/ContentChooser/Images/clearsearch_default_16.png";
            }
        }

        private void HandleTargetItemsChanged(object sender, System.EventArgs e)
        {
            // The check for containers with items is skipped when nobody listens.
            if (this.RaiseControlHasChosenItemsChanged != null)
            {
                // Starting from false, the result is ORed with whether each container has any
                // item. For containers holding 0 and 2 items this gives false, then true. Once the
                // result is true, || skips calling Any on the remaining containers.
                var hasItems = this.contentChooserTargetViewModel.ContentContainers.Aggregate(
                    false,
                    (current, contentContainer) => current || contentContainer.Any());

                this.RaiseControlHasChosenItemsChanged(this, new EventArgs<bool>(hasItems));
            }
        }

        /// <summary>
        /// Applies the preselected items once the main control has loaded.
        /// </summary>
        private void HandleFormLoaded(object sender, RoutedEventArgs e)
        {
            this.SelectItems();
        }
    }
}
