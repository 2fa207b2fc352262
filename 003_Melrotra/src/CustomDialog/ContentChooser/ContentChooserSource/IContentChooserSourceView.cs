/*
 * View for the chooser's source pane that raises events carrying the affected item view model when
 * an item is double-clicked or the selection changes.
 */
using System;
using Appccelerate.Events;
using Melrotra.PatternBase;

namespace Melrotra.CustomDialog.ContentChooser.ContentChooserSource
{
	public interface IContentChooserSourceView : IView
	{
		event EventHandler<EventArgs<IContentChooserItemViewModel>> ContentItemDoubleClicked;

		event EventHandler<EventArgs<IContentChooserItemViewModel>> SelectedItemChanged;

		/// <summary>
		/// Raised alongside selection changes, but typed to the previewable item interface so
		/// previewing code needs no cast.
		/// </summary>
		event EventHandler<EventArgs<IPreviewableContentChooserItemViewModel>> SelectedPreviewableItemChanged;
	}
}
