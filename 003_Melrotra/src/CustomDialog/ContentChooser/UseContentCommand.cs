namespace Melrotra.CustomDialog.ContentChooser
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Appccelerate.Events;
	using Melrotra.CustomDialog.ContentChooser.ContentChooserTarget;
	using Melrotra.Common;
	using Melrotra.Solution.ContentReader;

	/// <summary>
	/// Represents the use content command.
	/// </summary>
	public class UseContentCommand : IUseContentCommand
	{
		private readonly IContentChooserTargetViewModel contentChooserTargetViewModel;
		private readonly IContentFileReaderStrategies contentFileReaderStrategies;
		private readonly IContentChooserFactory contentChooserFactory;
		private readonly IFileSystemHandler fileSystemHandler;

		private IContentChooserItemViewModel selectedItem;
		private bool canExecute;
		private string itemsFilter;

		#region constructors

		/// <summary>
		/// Constructor which initializes a new instance of type <see cref="UseContentCommand"/>.
		/// </summary>
		/// <param name="contentChooserTargetViewModel">The content chooser (target) view-model.</param>
		/// <param name="contentFileReaderStrategies">The content file reader strategies.</param>
		/// <param name="contentChooserFactory">The content chooser factory', used to create new custom control view-models for use in contentchoosers.</param>
		/// <param name="fileSystemHandler">The file system handler that is used to read file and folder information.</param>
		public UseContentCommand(IContentChooserTargetViewModel contentChooserTargetViewModel, IContentFileReaderStrategies contentFileReaderStrategies, IContentChooserFactory contentChooserFactory, IFileSystemHandler fileSystemHandler)
		{
			this.contentChooserTargetViewModel = contentChooserTargetViewModel;
			this.contentFileReaderStrategies = contentFileReaderStrategies;
			this.contentChooserFactory = contentChooserFactory;
			this.fileSystemHandler = fileSystemHandler;
		}
		#endregion

		#region events
		/// <summary>
		/// Occurs when the <see cref="CanExecute"/> value has changed.
		/// </summary>
		/// <value>Triggers reevaluation of the Command's <see cref="System.Windows.Input.ICommand.CanExecute(object)"/> method.</value>
		public event EventHandler CanExecuteChanged;

		/// <summary>
		/// Raised when items are added.
		/// </summary>
		public event EventHandler ItemsAdded;
		#endregion


		#region public

		/// <summary>
		/// Initializes the command.
		/// </summary>
		/// <param name="filter">The itemsFilter for preview-able files to show in the content chooser.</param>
		public void Initialize(string filter)
		{
			this.itemsFilter = filter;
		}
		#endregion

		#region ICommand methods

		/// <summary>
		/// Executes the command.
		/// </summary>
		/// <param name="parameter">The parameter of the command.</param>
		/// <remarks>May not be null.</remarks>
		public void Execute(object parameter)
		{
			// selectedItem is only set by HandleSelectedItemChanged. A folder path adds every
			// matching file below it, each appended to the container matching its insert position.
			if (this.fileSystemHandler.DirectoryExists(this.selectedItem.Path))
			{
				this.UseFolder(this.selectedItem.Path, null, null);
			}
			else
			{
				this.UseFile(this.selectedItem.CastTo<IPreviewableContentChooserItemViewModel>(), null, null);
			}
		}

		/// <summary>
		/// Evaluates whether the command can be executed.
		/// </summary>
		/// <param name="parameter">The parameter of the command.</param>
		/// <returns>Wheter the command can be executed or not.</returns>
		/// <remarks>May not be null.</remarks>
		public bool CanExecute(object parameter)
		{
			return this.canExecute;
		}

		/// <summary>
		/// Handles the selected item changed event.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The event args which contains the selected item.</param>
		public void HandleSelectedItemChanged(object sender, EventArgs<IContentChooserItemViewModel> e)
		{
			this.selectedItem = e.Value;
			this.canExecute = e.Value != null;
			if (this.CanExecuteChanged != null)
			{
				this.CanExecuteChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Handles the use item event.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The event args containing the item to be used.</param>
		public void HandleUseItem(object sender, EventArgs<IContentChooserItemViewModel> e)
		{
			this.UseFile(e.Value.CastTo<IPreviewableContentChooserItemViewModel>(), null, null);
		}

		/// <summary>
		/// Handles the added item event.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The event args containing the item to be added.</param>
		public void HandleAddedItem(object sender, EventArgs<IContentChooserItemViewModel> e)
		{
			IContentChooserItemViewModel item = e.Value;
			if (item.IsFolder)
			{
				foreach (IContentContainerViewModel contentContainerViewModel in contentChooserTargetViewModel.ContentContainers)
				{
					if (contentContainerViewModel.Contains(item))
					{
						// The folder's files are inserted after the folder item in this same
						// container, then the folder item is removed so they take its place. With
						// the folder at index 2 and two files, the files go to 3 and 4, then shift
						// to 2 and 3.
						this.UseFolder(item.Path, contentContainerViewModel, contentContainerViewModel.IndexOf(item));
						contentContainerViewModel.Remove(item);
						break;
					}
				}
			}

			// This is raised for every added item, folder or not, in addition to the per-item
			// events from AddItem.
			this.RaiseItemsAdded();
		}

		/// <summary>
		/// Use selected items to be added to the target container.
		/// </summary>
		/// <param name="selectedItems">A list of selected items to be added to the target container.</param>
		public void UseItems(IList<string> selectedItems)
		{
			foreach (string selectedItem in selectedItems)
			{
				if (this.fileSystemHandler.DirectoryExists(selectedItem))
				{
					this.UseFolder(selectedItem, null, null);
				}
				else
				{
					this.UseFile(selectedItem, null, null);
				}
			}
		}
		#endregion

		#region private
		private void UseFolder(string rootFolder, IContentContainerViewModel contentContainer, int? insertIndex)
		{
			// Each subfolder starts from the same index because int? is passed by value. Every
			// level therefore inserts from insertIndex + 1, and a parent's files end up ahead of
			// its subfolders' files.
			foreach (string folder in this.fileSystemHandler.GetDirectoryList(rootFolder))
			{
				this.UseFolder(folder, contentContainer, insertIndex);
			}

			// The filter's {0} placeholder is filled with an empty string. Initialize must have
			// run first, as string.Format throws on a null format.
			foreach (string file in this.fileSystemHandler.GetFileList(rootFolder, string.Format(this.itemsFilter, string.Empty)))
			{
				// The index is incremented before use, so the first file lands after insertIndex.
				// A null index stays null and the files are appended.
				insertIndex = insertIndex + 1;
				this.UseFile(file, contentContainer, insertIndex);
			}
		}

		private void UseFile(string path, IContentContainerViewModel contentContainer, int? insertIndex)
		{
			// Files whose extension has no reader strategy are skipped without notice.
			if (!this.contentFileReaderStrategies.Keys.Contains(this.fileSystemHandler.GetFileExtension(path)))
			{
				return;
			}

			IPreviewableContentChooserItemViewModel contentChooserItemViewModel = this.contentChooserFactory.CreateContentChooserPreviewableItemViewModel();
			contentChooserItemViewModel.Path = path;
			contentChooserItemViewModel.Caption = this.fileSystemHandler.GetFileName(path);
			contentChooserItemViewModel.IsFolder = false;

			IContentFileReader reader = this.contentFileReaderStrategies.GetContentFileReader(this.fileSystemHandler.GetFileExtension(path));
			string insertPosition = reader.GetInsertContentPositionFromFile(contentChooserItemViewModel.ContentFilePath);

			this.PutToContainer(contentContainer, insertIndex, contentChooserItemViewModel, insertPosition);
		}

		private void UseFile(IPreviewableContentChooserItemViewModel item, IContentContainerViewModel contentContainer, int? insertIndex)
		{
			// A new item is built, so the given item itself is never placed in the target. This
			// overload does not check the extension against the reader strategies.
			IPreviewableContentChooserItemViewModel contentChooserItemViewModel = this.contentChooserFactory.CreateContentChooserPreviewableItemViewModel();
			contentChooserItemViewModel.Path = item.Path;
			contentChooserItemViewModel.ContentFilePath = item.ContentFilePath;
			contentChooserItemViewModel.Caption = item.Caption;
			contentChooserItemViewModel.IsFolder = false;

			IContentFileReader reader = this.contentFileReaderStrategies.GetContentFileReader(this.fileSystemHandler.GetFileExtension(item.Path));
			string insertPosition = reader.GetInsertContentPositionFromFile(item.ContentFilePath);

			this.PutToContainer(contentContainer, insertIndex, contentChooserItemViewModel, insertPosition);
		}

		private void PutToContainer(IContentContainerViewModel contentContainer, int? insertIndex, IPreviewableContentChooserItemViewModel contentChooserItemViewModel, string contentItemInsertContentPosition)
		{
			if (contentContainer == null)
			{
				// An explicit container wins. Otherwise the first container whose InsertPosition
				// equals the position read from the file is used.
				contentContainer = this.contentChooserTargetViewModel.ContentContainers.Where(container => container.InsertPosition == contentItemInsertContentPosition).FirstOrDefault();
			}

			if (contentContainer == null)
			{
				// With no match the first container is used. With no containers the item is
				// dropped and no ItemsAdded is raised.
				if (this.contentChooserTargetViewModel.ContentContainers.Count > 0)
				{
					this.AddItem(this.contentChooserTargetViewModel.ContentContainers[0], contentChooserItemViewModel, insertIndex);
				}
			}
			else
			{
				this.AddItem(contentContainer, contentChooserItemViewModel, insertIndex);
			}
		}

		private void AddItem(IList<IContentChooserItemViewModel> contentContainer, IContentChooserItemViewModel contentChooserItemViewModel, int? insertIndex)
		{
			if(insertIndex.HasValue)
			{
				// The index must lie within 0..Count, as IList.Insert requires.
				contentContainer.Insert((int)insertIndex, contentChooserItemViewModel);
			}
			else
			{ 
				contentContainer.Add(contentChooserItemViewModel);
			}
			// Raised once per added item.
			this.RaiseItemsAdded();
		}

		private void RaiseItemsAdded()
		{
			if (this.ItemsAdded != null)
			{
				this.ItemsAdded(this, EventArgs.Empty);
			}
		}
		#endregion
	}
}
