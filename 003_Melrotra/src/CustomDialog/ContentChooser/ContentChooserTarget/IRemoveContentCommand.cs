/*
 * Command that removes content and raises ItemsRemoved and SelectItemEvent, the latter with an
 * item to select. It also reacts to selection changes and delete key presses.
 */
using System;
using System.Windows.Input;
using Appccelerate.Events;
using Melrotra.PatternBase;

namespace Melrotra.CustomDialog.ContentChooser.ContentChooserTarget
{
	public interface IRemoveContentCommand : ICommand
	{
		event EventHandler ItemsRemoved;

		event EventHandler<EventArgs<IContentChooserItemViewModel>> SelectItemEvent;

		void HandleSelectedItemChanged(object sender, EventArgs e);

		void HandleDeleteKeyPressed(object sender, EventArgs e);
	}
}
