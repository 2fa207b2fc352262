/*
 * View model for the chooser's target side: it holds the content containers, the current
 * selection, and the move up, move down and remove commands.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Melrotra.PatternBase;

namespace Melrotra.CustomDialog.ContentChooser.ContentChooserTarget
{
	public interface IContentChooserTargetViewModel
	{
		event EventHandler SelectedItemChanged;

		IList<IContentContainerViewModel> ContentContainers { get; }

		IContentChooserItemViewModel SelectedItem { get; }

		ICommand MoveUpCommand { get; set; }

		ICommand MoveDownCommand { get; set; }

		ICommand RemoveContentCommand { get; set; }

		/// <summary>
		/// Its signature matches the target view's SelectedItemChanged event, so it can be attached
		/// to that event as a handler.
		/// </summary>
		void HandleSelectedItemChanged(object sender, Appccelerate.Events.EventArgs<IContentChooserItemViewModel> e);
	}
}
