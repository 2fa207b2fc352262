using Melrotra.Common.Clipboard;
using Melrotra.Components.Base;

namespace Melrotra.Components.WordMargins
{
    /// <summary>
    /// Copies the layout set, with its page setups, or the page setup selected in the margins tree.
    /// </summary>
    public class WordMarginsCopyCommand : ComponentCopyCommand<IMarginItemViewModel>
    {
        private readonly IMarginsRootViewModel rootViewModel;

        public WordMarginsCopyCommand(IMarginsRootViewModel rootViewModel, IClipboardMind clipboardMind, IClipboardProvider clipboardProvider)
            : base(clipboardMind, clipboardProvider)
        {
            this.rootViewModel = rootViewModel;
        }

        protected override IMarginItemViewModel GetSelectedItem()
        {
            return this.rootViewModel.SelectedItem;
        }
    }
}
