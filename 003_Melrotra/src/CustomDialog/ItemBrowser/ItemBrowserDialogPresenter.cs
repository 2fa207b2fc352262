using System.Linq;
using System.Windows.Controls;
using Melrotra.Connectors;
using Melrotra.PatternBase;

namespace Melrotra.CustomDialog.ItemBrowser
{
	/// <summary>
	/// Lists what the connector finds for the search text, all of it when the dialog opens, and
	/// hands the chosen item back in the connector's selected items.
	/// </summary>
	public class ItemBrowserDialogPresenter : IItemBrowserDialogPresenter
	{
		private readonly IItemBrowserDialogView itemBrowserDialogView;
		private readonly IItemBrowserDialogViewModel itemBrowserDialogViewModel;
		private IConnector connector;

		public ItemBrowserDialogPresenter(IItemBrowserDialogView itemBrowserDialogView, IItemBrowserDialogViewModel itemBrowserDialogViewModel)
		{
			this.itemBrowserDialogView = itemBrowserDialogView;
			this.itemBrowserDialogViewModel = itemBrowserDialogViewModel;
		}

		public UserControl ViewAsUserControl
		{
			get { return this.itemBrowserDialogView.AsUserControl; }
		}

		/// <summary>
		/// Must be called before Show.
		/// </summary>
		public void Initialize(IConnector connector)
		{
			this.connector = connector;
		}

		/// <summary>
		/// A cancelled dialog is not saved, so the selection of an earlier showing is dropped here.
		/// </summary>
		public void Show()
		{
			this.connector.SelectedItemList.Clear();
			this.itemBrowserDialogViewModel.SearchCommand = new RelayCommand(this.Search, null);
			this.itemBrowserDialogViewModel.SearchString = string.Empty;
			this.itemBrowserDialogView.Initialize(this.itemBrowserDialogViewModel);
			this.Search();
		}

		public void Save()
		{
			this.connector.SelectedItemList.Clear();
			var selectedItem = this.itemBrowserDialogViewModel.SelectedItem;
			if (selectedItem != null)
			{
				this.connector.SelectedItemList.Add(this.connector.GetResultsList().First(result => result.ItemPath == selectedItem.Id));
			}
		}

		private void Search()
		{
			this.connector.PerformSearch(this.itemBrowserDialogViewModel.SearchString);
			this.itemBrowserDialogViewModel.SelectedItem = null;
			this.itemBrowserDialogViewModel.ItemsList.Clear();
			foreach (var result in this.connector.GetResultsList())
			{
				this.itemBrowserDialogViewModel.ItemsList.Add(new ItemViewModel(result));
			}
		}
	}
}
