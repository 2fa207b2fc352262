/*
 * ComponentCopyCommand does the clipboard work; this class supplies the selected node, read from
 * the root shared with the view and the other commands.
 */
using Melrotra.Common.Clipboard;
using Melrotra.Components.Base;

namespace Melrotra.Components.PictureConfiguration
{
    /// <summary>
    /// Copies the picture or page setup selected in the tree.
    /// </summary>
    public class PictureConfigurationCopyCommand : ComponentCopyCommand<IPictureItemViewModel>
    {
        private readonly IPictureConfigurationViewModel viewModel;

        public PictureConfigurationCopyCommand(IPictureConfigurationViewModel viewModel, IClipboardMind clipboardMind, IClipboardProvider clipboardProvider)
            : base(clipboardMind, clipboardProvider)
        {
            this.viewModel = viewModel;
        }

        protected override IPictureItemViewModel GetSelectedItem()
        {
            // Null when nothing is selected.
            return this.viewModel.SelectedItem;
        }
    }
}
