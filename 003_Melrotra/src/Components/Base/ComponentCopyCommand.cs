/*
 * Copies the selected item to the clipboard under a format named after its runtime type. The type
 * name is also stored in the shared clipboard mind, and the paste side compares that name with its
 * own type names. Subclasses only supply the current selection.
 */
using System;
using Melrotra.Common.Clipboard;
using Melrotra.Components.ClipboardContainer;
using Melrotra.PatternBase;

namespace Melrotra.Components.Base
{
	public abstract class ComponentCopyCommand<IViewModel> : ICopyCommand
	{
		private readonly IClipboardMind clipboardMind;
		private readonly IClipboardProvider clipboardProvider;

		protected ComponentCopyCommand(IClipboardMind clipboardMind,
		                               IClipboardProvider clipboardProvider)
		{
			this.clipboardMind = clipboardMind;
			this.clipboardProvider = clipboardProvider;
		}

		public void Execute()
		{
			// Execute refuses to run with no selection, so callers should check CanExecute first.
			if(!CanExecute())
				throw new InvalidOperationException("No item is selected!");

			// The format is stored first because the next line reads it back from the clipboard
			// mind. It is the exact runtime type name, so a subclass instance gets its own name.
			clipboardMind.ClipboardFormat = GetSelectedItemName();
			clipboardProvider.SetData(clipboardMind.ClipboardFormat, GetSelectedItem());
		}

		public bool CanExecute()
		{
			return (GetSelectedItem() != null);
		}

		protected abstract IViewModel GetSelectedItem();

		private string GetSelectedItemName()
		{
			return GetSelectedItem().GetType().Name;
		}
	}
}
