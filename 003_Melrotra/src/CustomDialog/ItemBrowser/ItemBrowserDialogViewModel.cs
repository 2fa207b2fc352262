/*
 * Holds the item browser's list, search text, search command and selected item. Each setter raises
 * PropertyChanged so the bound view follows, while the presenter sets the command and fills the
 * list.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Melrotra.PatternBase;

namespace Melrotra.CustomDialog.ItemBrowser
{
	public class ItemBrowserDialogViewModel : NotifyPropertyChangedImplementation, IItemBrowserDialogViewModel
	{
		private ICommand searchCommand;
		private string searchString;
		private IItemViewModel selectedItem;

		public ItemBrowserDialogViewModel()
		{
			// An ObservableCollection, so a bound list sees the presenter's Clear and Add calls;
			// the property itself is never replaced.
			this.ItemsList = new ObservableCollection<IItemViewModel>();
		}

		public IList<IItemViewModel> ItemsList { get; private set; }

		public ICommand SearchCommand
		{
			get { return this.searchCommand; }

			set
			{
				this.searchCommand = value;
				this.OnPropertyChanged(() => this.SearchCommand);
			}
		}

		public string SearchString
		{
			get { return this.searchString; }

			set
			{
				this.searchString = value;
				this.OnPropertyChanged(() => this.SearchString);
			}
		}

		public IItemViewModel SelectedItem
		{
			get { return this.selectedItem; }

			set
			{
				this.selectedItem = value;
				this.OnPropertyChanged(() => this.SelectedItem);
			}
		}
	}
}
