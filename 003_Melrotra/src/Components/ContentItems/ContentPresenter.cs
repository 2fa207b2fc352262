/*
 * Connects the content items held for a solution with the content view. Show fills the view model
 * with one item view model per content item, then copies the stored default flag and link choice
 * into them; Save writes the user's choices back. Items and view models are matched by the
 * language LCID written as invariant-culture text. The view models are built only on the first
 * Show, and later calls only reapply the stored state.
 */
using System.Globalization;
using System.Linq;

using bbv.Common.RuleEngine;

using Melrotra.Common;
using Melrotra.Solution;
using Melrotra.Solution.ContentItems;

namespace Melrotra.Components.ContentItems
{
    internal sealed class ContentPresenter : ComponentPresenter
    {
        /// <summary>
        /// These strings are the event broker topic names that ContentItemViewModel publishes.
        /// </summary>
        public const string UpdateContentDetailView = "UpdateContentDetailView";
        public const string UpdateLinkCaptions = "UpdateLinkCaptions";
        private readonly IContentItemsHolder contentItemsHolder;
        private readonly IContentComponentFactory contentComponentFactory;
        private readonly IFileSystemHandler fileSystemHandler;
        private readonly IContentViewModel contentViewModel;
        /// <summary>
        /// This flag is set once the child view models and their link lists exist, so repeated Show
        /// calls do not create them again.
        /// </summary>
        private bool isInitialized;

        public ContentPresenter(IContentViewModel contentViewModel, IContentItemsHolder contentItemsHolder, IContentComponentFactory contentComponentFactory, IRuleEngine ruleEngine, IFileSystemHandler fileSystemHandler)
            : base(ruleEngine)
        {
            this.contentViewModel = contentViewModel;
            this.contentItemsHolder = contentItemsHolder;
            this.contentComponentFactory = contentComponentFactory;
            this.fileSystemHandler = fileSystemHandler;
            isInitialized = false;
        }

        public override void Show()
        {
            if (!isInitialized)
            {
                // The list is cleared first so that the view holds only the items created in this
                // pass.
                contentViewModel.Children.Clear();
                foreach (var contentItem in contentItemsHolder.ContentItems)
                {
                    var contentItemViewModel = contentComponentFactory.CreateContentItemViewModel();
                    contentItemViewModel.ContentFile = contentItem;
                    contentItemViewModel.HasContent = contentItem.HasContent;
                    contentItemViewModel.LanguageId = contentItem.Language.LCID.ToString(CultureInfo.InvariantCulture);
                    // The path is TempFolderPath, then a Content folder, then the LCID followed by
                    // the holder's extension; an LCID of 1033 with extension ".doc" gives a file
                    // named 1033.doc in that folder.
                    var filepath = fileSystemHandler.PathCombine(contentItemsHolder.TempFolderPath, "Content",
                                                               string.Format("{0}{1}", contentItem.Language.LCID,
                                                                             contentItemsHolder.ContentItemsFileExtension));
                    contentItemViewModel.Filepath = filepath;
                    contentViewModel.Children.Add(contentItemViewModel);
                }
                // Link lists are built after all children exist, since each list names the
                // language of every other child.
                GetLinkValues();
                isInitialized = true;
            }
            foreach (var contentItem in contentItemsHolder.ContentItems)
            {
                // This part runs on every Show, so the view reflects the holder's current default
                // flag and link target even after the view models have been created.
                var viewModelToSelect = contentViewModel.Children.Where(viewModel => viewModel.LanguageId == contentItem.Language.LCID.ToString(CultureInfo.InvariantCulture)).FirstOrDefault();
                viewModelToSelect.IsDefault = contentItem.IsDefault;
                // An empty LinkToLanguage selects the entry whose language is empty, which is the
                // same value Save writes back for that entry.
                if (string.IsNullOrEmpty(contentItem.LinkToLanguage))
                {
                    viewModelToSelect.LinkValues.Where(linkValue => linkValue.Language == string.Empty).FirstOrDefault().IsSelected = true;
                }
                else
                {
                    // If the stored link names a language with no matching entry, the selection is
                    // left unchanged.
                    var linkToSelect = viewModelToSelect.LinkValues.Where(linkContentItemViewModel => linkContentItemViewModel.Language == contentItem.LinkToLanguage).FirstOrDefault();
                    if (linkToSelect != null)
                        linkToSelect.IsSelected = true;
                }
            }
        }

        public override void Save()
        {
            foreach (var contentItemViewModel in contentViewModel.Children)
            {
                var contentItem = contentItemsHolder.ContentItems.Where(viewModel => viewModel.Language.LCID.ToString(CultureInfo.InvariantCulture) == contentItemViewModel.LanguageId).FirstOrDefault();
                var selected = contentItemViewModel.LinkValues.Where(linkValue => linkValue.IsSelected).FirstOrDefault();
                // With no entry selected, the item is stored with an empty LinkToLanguage.
                contentItem.LinkToLanguage = selected != null ? selected.Language : string.Empty;
                contentItem.HasContent = contentItemViewModel.HasContent;
                contentItem.IsDefault = contentItemViewModel.IsDefault;
            }
        }

        /// <summary>
        /// Gives each child a list of link targets: one entry with an empty language, then one
        /// entry for each other child's LanguageId, all unselected. With children 1031, 1033 and
        /// 1036, child 1033 gets the entries "", "1031" and "1036", so a list never offers the
        /// child's own language.
        /// </summary>
        private void GetLinkValues()
        {
            foreach (var contentItemViewModel in contentViewModel.Children)
            {
                var linkViewModel = contentComponentFactory.CreateLinkViewModel();
                linkViewModel.Language = string.Empty;
                linkViewModel.IsSelected = false;
                contentItemViewModel.LinkValues.Add(linkViewModel);
                foreach (var linkContentItemViewModel in contentViewModel.Children.Where(linkContentItemViewModel => linkContentItemViewModel.LanguageId != contentItemViewModel.LanguageId))
                {
                    linkViewModel = contentComponentFactory.CreateLinkViewModel();
                    linkViewModel.Language = linkContentItemViewModel.LanguageId;
                    linkViewModel.IsSelected = false;
                    contentItemViewModel.LinkValues.Add(linkViewModel);
                }
            }
        }
    }
}
