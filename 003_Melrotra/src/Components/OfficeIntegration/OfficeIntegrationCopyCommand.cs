/*
 * Supplies the copy command of the ribbon tree. The base copy command, given the clipboard mind
 * and provider, asks this class which item to copy, and this class answers with whatever the root
 * view model has selected.
 */
namespace Melrotra.Components.OfficeIntegration
{
    using Melrotra.Common.Clipboard;
    using Melrotra.Components.Base;

    /// <summary>
    /// Copies the element selected in the ribbon tree, with everything below it.
    /// </summary>
    public class OfficeIntegrationCopyCommand : ComponentCopyCommand<IOfficeIntegrationViewModel>
    {
        private readonly IOfficeIntegrationRootViewModel rootViewModel;

        public OfficeIntegrationCopyCommand(IOfficeIntegrationRootViewModel rootViewModel, IClipboardMind clipboardMind, IClipboardProvider clipboardProvider)
            : base(clipboardMind, clipboardProvider)
        {
            this.rootViewModel = rootViewModel;
        }

        /// <summary>
        /// Returns null when nothing is selected, since the root's SelectedItem setter accepts
        /// null.
        /// </summary>
        protected override IOfficeIntegrationViewModel GetSelectedItem()
        {
            return this.rootViewModel.SelectedItem;
        }
    }
}
