/*
 * Pastes a tree node from the clipboard next to or under the selected node. The format name stored
 * in the clipboard mind says whether the clipboard holds a child or a parent. Type names of the
 * generic parameters are compared with that format and with the selection's runtime type. The
 * clipboard object is restored and made unique for its new parent, then handed to the element
 * adder. Subclasses supply the selection and the uniqueness rule.
 */
using Melrotra.Common;
using Melrotra.Common.Clipboard;
using Melrotra.Components.ClipboardContainer;
using Melrotra.Components.Tree;

namespace Melrotra.Components.Base
{
	public abstract class ComponentTreeViewPasteCommand<TParentViewModel, IParentViewModel, TChildViewModel, IBaseViewModel> : IPasteCommand
		where IParentViewModel : IBaseViewModel
		where IBaseViewModel : ITreeNodeViewModel
	{
		private readonly IClipboardMind clipboardMind;
		private readonly IClipboardProvider clipboardProvider;
		private readonly IViewModelRestorer viewModelRestorer;
		private readonly IElementAdder elementAdder;

		protected ComponentTreeViewPasteCommand(IClipboardMind clipboardMind,
			IClipboardProvider clipboardProvider,
			IViewModelRestorer viewModelRestorer,
			IElementAdder elementAdder)
		{
			this.clipboardMind = clipboardMind;
			this.clipboardProvider = clipboardProvider;
			this.viewModelRestorer = viewModelRestorer;
			this.elementAdder = elementAdder;
		}

		/// <summary>
		/// Execute checks only the stored format name, not whether the provider still holds data.
		/// Any other format does nothing.
		/// </summary>
		public void Execute()
		{
			if (IsChildViewModel(clipboardMind.ClipboardFormat))
			{
				PasteChildViewModel();
			}
			else if (IsParentViewModel(clipboardMind.ClipboardFormat))
			{
				PasteParentViewModel();
			}
		}

		/// <summary>
		/// Example: with a child in the clipboard and a parent or child selected, this returns
		/// true. With a parent in the clipboard, only a selected parent qualifies. With no
		/// selection the name is empty, which matches neither type name, so it returns false.
		/// </summary>
		public bool CanExecute()
		{
			var selectedItemName = GetSelectedItemName();
			var canExecute = false;

			if (ClipboardContainsChildViewModel())
			{
				canExecute = IsParentViewModel(selectedItemName) || IsChildViewModel(selectedItemName);
			}
			else if (ClipboardContainsParentViewModel())
			{
				canExecute = IsParentViewModel(selectedItemName);
			}

			return canExecute;
		}

		protected abstract void SetUiValuesUnique(ITreeNodeViewModel parentViewModel, IBaseViewModel copiedViewModel);

		protected abstract IBaseViewModel GetSelectedItem();

		/// <summary>
		/// Compares exact type names, while SelectedItemIsParentViewModel below tests the interface
		/// instead.
		/// </summary>
		protected static bool IsParentViewModel(string name)
		{
			return name == typeof (TParentViewModel).Name;
		}

		protected static bool IsChildViewModel(string name)
		{
			return name == typeof (TChildViewModel).Name;
		}

		protected bool SelectedItemIsParentViewModel(IBaseViewModel selectedItem)
		{
			return (selectedItem is IParentViewModel);
		}

		protected bool ClipboardContainsParentViewModel()
		{
			return ClipboardContainsObject(typeof(TParentViewModel).Name);
		}

		protected bool ClipboardContainsChildViewModel()
		{
			return ClipboardContainsObject(typeof(TChildViewModel).Name);
		}

		protected IParentViewModel GetParentViewModelFromClipboard()
		{
			return (GetViewModelFromClipboard()).CastTo<IParentViewModel>();
		}

		protected IBaseViewModel GetViewModelFromClipboard()
		{
			// The restorer runs on the object before any caller sees it.
			var viewModel = clipboardProvider.GetData(clipboardMind.ClipboardFormat).CastTo<IBaseViewModel>();
			viewModelRestorer.RestoreViewModel(viewModel);

			return viewModel;
		}

		private void PasteParentViewModel()
		{
			var viewModelToPaste = GetParentViewModelFromClipboard();
			var selectedItem = GetSelectedItem();
			// A parent pastes only after a selected parent, as its sibling. With any other
			// selection nothing is added, although the clipboard was already read.
			if (SelectedItemIsParentViewModel(selectedItem))
			{
				SetUiValuesUnique(selectedItem.Parent, viewModelToPaste);
				elementAdder.AddElementAfterSelectedItem(viewModelToPaste, selectedItem);
			}
		}

		private void PasteChildViewModel()
		{
			var viewModelToPaste = GetViewModelFromClipboard();
			var selectedItem = GetSelectedItem();
			// When a parent is selected, the child is added as that parent's last child. Otherwise
			// it becomes a sibling after the selected child, made unique against the shared
			// parent.
			if(SelectedItemIsParentViewModel(selectedItem))
			{
				SetUiValuesUnique(selectedItem, viewModelToPaste);
				elementAdder.AddElementAsLastChild(viewModelToPaste, selectedItem);
			}
			else
			{
				SetUiValuesUnique(selectedItem.Parent, viewModelToPaste);
				elementAdder.AddElementAfterSelectedItem(viewModelToPaste, selectedItem);
			}
		}

		/// <summary>
		/// Both the stored format and the provider's contents must match.
		/// </summary>
		private bool ClipboardContainsObject(string viewModelFormat)
		{
			return (clipboardMind.ClipboardFormat == viewModelFormat
			        && clipboardProvider.ContainsData(viewModelFormat));
		}

		private string GetSelectedItemName()
		{
			return GetSelectedItem() == null ? string.Empty : GetSelectedItem().GetType().Name;
		}
	}
}
