/*
 * View for the chooser's target side that reports delete key presses, selection changes and items
 * dropped onto it.
 */
using System;
using Appccelerate.Events;
using Melrotra.PatternBase;

namespace Melrotra.CustomDialog.ContentChooser.ContentChooserTarget
{
	public interface IContentChooserTargetView : IView
	{
		event EventHandler<EventArgs> DeleteKeyPressed;

		event EventHandler<EventArgs<IContentChooserItemViewModel>> SelectedItemChanged;

		event EventHandler<EventArgs<IPreviewableContentChooserItemViewModel>> SelectedPreviewableItemChanged;

		event EventHandler<EventArgs<IContentChooserItemViewModel>> ItemDropped;

		/// <summary>
		/// Its signature matches SelectItemEvent on IRemoveContentCommand and ReselectItemEvent on
		/// the move commands, so it can be subscribed to them directly.
		/// </summary>
		void HandleSelectItem(object sender, EventArgs<IContentChooserItemViewModel> e);
	}
}
