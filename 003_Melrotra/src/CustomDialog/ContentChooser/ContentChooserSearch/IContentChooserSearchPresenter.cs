/*
 * Search presenter set up with chooser root data items and an item filter string; it runs and
 * cancels searches and reports progress through UpdateSearchStatus.
 */
using System;
using System.Collections.Generic;
using Appccelerate.Events;
using Melrotra.PatternBase;
using Melrotra.Solution;

namespace Melrotra.CustomDialog.ContentChooser.ContentChooserSearch
{
    public interface IContentChooserSearchPresenter : IPresenter
    {
        /// <summary>
        /// The status type is nested in ContentChooserSearchPresenter, so this interface depends on
        /// that class.
        /// </summary>
        event EventHandler<EventArgs<ContentChooserSearchPresenter.SearchStatus>> UpdateSearchStatus;
        void Initialize(IEnumerable<IDataItem> chooserRoots, string itemsFilter);
        void PerformSearch(string searchString);
        void CancelSearch();
    }
}
