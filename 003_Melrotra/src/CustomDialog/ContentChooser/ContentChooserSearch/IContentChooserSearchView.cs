/*
 * Search result view raising events on double-click, on selection change, and when the selected
 * previewable item changes.
 */
using System;
using Appccelerate.Events;
using Melrotra.PatternBase;

namespace Melrotra.CustomDialog.ContentChooser.ContentChooserSearch
{
    public interface IContentChooserSearchView:IView
    {
        event EventHandler<EventArgs<IContentChooserItemViewModel>> ContentItemDoubleClicked;
        event EventHandler<EventArgs<IContentChooserItemViewModel>> SelectedItemChanged;
        event EventHandler<EventArgs<IPreviewableContentChooserItemViewModel>> SelectedPreviewableItemChanged;
    }
}
