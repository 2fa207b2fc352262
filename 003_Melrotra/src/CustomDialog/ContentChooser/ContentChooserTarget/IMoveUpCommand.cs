/*
 * Command that moves an item up. It tracks the selection through HandleSelectedItemChanged and
 * raises ReselectItemEvent with an item view model.
 */
using System;
using System.Windows.Input;
using Appccelerate.Events;
using Melrotra.PatternBase;

namespace Melrotra.CustomDialog.ContentChooser.ContentChooserTarget
{
	public interface IMoveUpCommand : ICommand
	{
		event EventHandler<EventArgs<IContentChooserItemViewModel>> ReselectItemEvent;

		void HandleSelectedItemChanged(object sender, Appccelerate.Events.EventArgs<IContentChooserItemViewModel> e);
	}
}
