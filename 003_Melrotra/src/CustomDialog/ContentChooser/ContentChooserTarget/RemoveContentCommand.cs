namespace Melrotra.CustomDialog.ContentChooser.ContentChooserTarget
{
	using System;
	using System.Windows.Input;
	using Appccelerate.Events;

	/// <summary>
	/// Represents the remove content command.
	/// </summary>
	public class RemoveContentCommand : IRemoveContentCommand
	{
		private readonly IContentChooserTargetViewModel contentChooserTargetViewModel;

		#region constructors

		/// <summary>
		/// Creates a remove content command.
		/// </summary>
		/// <param name="contentChooserTargetViewModel">The content chooser (target) view-model.</param>
		public RemoveContentCommand(IContentChooserTargetViewModel contentChooserTargetViewModel)
		{
			this.contentChooserTargetViewModel = contentChooserTargetViewModel;
		}

		#endregion

		#region events

		/// <summary>
		/// Occurs when the item selection is changed.
		/// </summary>
		public event EventHandler<EventArgs<IContentChooserItemViewModel>> SelectItemEvent;

		/// <summary>
		/// Occurs when the <see cref="RemoveContentCommand.CanExecute"/> value has changed.
		/// </summary>
		/// <value>Triggers reevaluation of the Command's <see cref="ICommand.CanExecute(object)"/> method.</value>
		public event EventHandler CanExecuteChanged;

		/// <summary>
		/// Occurs when the item is removed.
		/// </summary>
		public event EventHandler ItemsRemoved;

		#endregion

		#region ICommand methods and events

		/// <summary>
		/// Removes the selected items from the target content container.
		/// </summary>
		/// <param name="parameter">The command parameter, which should always be null.</param>
		public void Execute(object parameter)
		{
			// Only the first container holding the selected item is changed. Later containers are
			// not searched, so at most one occurrence is removed.
			IContentChooserItemViewModel selectedItem = contentChooserTargetViewModel.SelectedItem;

			foreach (IContentContainerViewModel contentContainerViewModel in contentChooserTargetViewModel.ContentContainers)
			{
				if (contentContainerViewModel.Contains(selectedItem))
				{
					IContentChooserItemViewModel itemToSelect = null;
					// The neighbour is picked before removal, while IndexOf still finds the item.
					// With a single item, nothing is selected afterwards.
					if (contentContainerViewModel.Count > 1)
					{
						int index = contentContainerViewModel.IndexOf(selectedItem);
						// The last item passes selection back to the previous one, and any other
						// item passes it to the next. With three items, index 2 selects index 1
						// and index 0 selects index 1. A count above one keeps both lookups in
						// range.
						if (index == contentContainerViewModel.Count - 1)
						{
							itemToSelect = contentContainerViewModel[index - 1];
						}
						else
						{
							itemToSelect = contentContainerViewModel[index + 1];
						}
					}

					contentContainerViewModel.Remove(selectedItem);
					// Listeners hear of the removal before the new selection is raised.
					if (ItemsRemoved != null)
					{
						ItemsRemoved(this, EventArgs.Empty);
					}

					if (itemToSelect != null)
					{
						this.RaiseSelectItemEvent(itemToSelect);
					}

					break;
				}
			}
		}

		/// <summary>
		/// Gets a value indicating whether the command can be executed.
		/// </summary>
		/// <param name="parameter">The command parameter, which should always be null.</param>
		/// <returns>True if the command can be executed, false otherwise.</returns>
		public bool CanExecute(object parameter)
		{
			return this.CanExecute();
		}

		/// <summary>
		/// Handles the selected item changed event.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">The event args which contains the selected item.</param>
		public void HandleSelectedItemChanged(object sender, EventArgs e)
		{
			if (this.CanExecuteChanged != null)
			{
				this.CanExecuteChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Handles the remove item event.
		/// </summary>
		/// <param name="sender">The sender of the remove item event.</param>
		/// <param name="e">Event args containing the remove event.</param>
		public void HandleDeleteKeyPressed(object sender, EventArgs e)
		{
			// This path does not go through command binding, so the selection check is repeated
			// before executing.
			if (this.CanExecute())
			{
				this.Execute(null);
			}
		}

		#endregion

		#region private
		private void RaiseSelectItemEvent(IContentChooserItemViewModel item)
		{
			if (this.SelectItemEvent != null)
			{
				this.SelectItemEvent(this, new EventArgs<IContentChooserItemViewModel>(item));
			}
		}

		private bool CanExecute()
		{
			return this.contentChooserTargetViewModel.SelectedItem != null;
		}
		#endregion
	}
}
