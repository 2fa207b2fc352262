/*
 * Decides whether the clipboard holds a ribbon element that can be placed around the current
 * selection, and pastes it there. CanExecute and Execute both read the format the clipboard mind
 * remembers. Both hand CanHold, bound to that format, to OfficeIntegrationElementPlacement, which
 * walks up from the selection to the first element that can hold the copy. Execute restores the
 * view model before placing it, and placing it also selects it.
 */
namespace Melrotra.Components.OfficeIntegration
{
    using Melrotra.Common;
    using Melrotra.Common.Clipboard;
    using Melrotra.Components.ClipboardContainer;
    using Melrotra.Components.Tree;

    /// <summary>
    /// Pastes a copied ribbon element where an element of its kind may stand, as the ribbon
    /// translator writes them: tabs in the root, groups in tabs, controls in groups, buttons and
    /// galleries also in menus and buttons also in galleries.
    /// </summary>
    public class OfficeIntegrationPasteCommand : IPasteCommand
    {
        private readonly IOfficeIntegrationRootViewModel rootViewModel;
        private readonly IClipboardMind clipboardMind;
        private readonly IClipboardProvider clipboardProvider;
        private readonly IViewModelRestorer viewModelRestorer;
        private readonly IElementAdder elementAdder;
        private readonly IViewModelClipboardFormatProvider formats;

        public OfficeIntegrationPasteCommand(
            IOfficeIntegrationRootViewModel rootViewModel,
            IClipboardMind clipboardMind,
            IClipboardProvider clipboardProvider,
            IViewModelRestorer viewModelRestorer,
            IElementAdder elementAdder,
            IViewModelClipboardFormatProvider viewModelClipboardFormatProvider)
        {
            this.rootViewModel = rootViewModel;
            this.clipboardMind = clipboardMind;
            this.clipboardProvider = clipboardProvider;
            this.viewModelRestorer = viewModelRestorer;
            this.elementAdder = elementAdder;
            this.formats = viewModelClipboardFormatProvider;
        }

        public bool CanExecute()
        {
            var format = this.clipboardMind.ClipboardFormat;
            // The checks run in this order: a remembered format, then data of that format on the
            // clipboard, then a place for it. A null or empty format stops before the clipboard is
            // asked.
            return !string.IsNullOrEmpty(format)
                && this.clipboardProvider.ContainsData(format)
                && OfficeIntegrationElementPlacement.CanPlace(this.rootViewModel, container => this.CanHold(container, format));
        }

        /// <summary>
        /// The pasted copy gets ids of its own, so it stands beside its original.
        /// </summary>
        public void Execute()
        {
            var format = this.clipboardMind.ClipboardFormat;
            var element = this.clipboardProvider.GetData(format).CastTo<IOfficeIntegrationViewModel>();
            this.viewModelRestorer.RestoreViewModel(element);
            // Place throws InvalidOperationException when no container fits, so Execute relies on
            // CanExecute having returned true for the same format and selection.
            OfficeIntegrationElementPlacement.Place(this.rootViewModel, this.elementAdder, element, container => this.CanHold(container, format));
        }

        /// <summary>
        /// A container matches a format only when its class name equals that format string. The
        /// root is the one exception, and it is recognised by its interface.
        /// </summary>
        private bool CanHold(ITreeNodeViewModel container, string format)
        {
            if (format == this.formats.TabViewModelFormat)
            {
                // A tab goes only into the root. With a button selected, Find walks from the
                // button to its group, then to its tab, then to the root; the tab becomes the
                // sibling, so the pasted tab lands right after the button's tab.
                return container is IOfficeIntegrationRootViewModel;
            }

            var containerFormat = container.GetType().Name;
            if (format == this.formats.GroupViewModelFormat || format == this.formats.OfficeGroupViewModelFormat)
            {
                return containerFormat == this.formats.TabViewModelFormat;
            }

            var inGroup = containerFormat == this.formats.GroupViewModelFormat;
            if (format == this.formats.ButtonViewModelFormat)
            {
                // Buttons are the only kind that a gallery accepts.
                return inGroup || containerFormat == this.formats.MenuViewModelFormat || containerFormat == this.formats.GalleryViewModelFormat;
            }

            if (format == this.formats.GalleryViewModelFormat)
            {
                return inGroup || containerFormat == this.formats.MenuViewModelFormat;
            }

            // Menus, dynamic menus and office controls go only into groups. Any format not named
            // in this method returns false for every container.
            return inGroup && (format == this.formats.MenuViewModelFormat || format == this.formats.DynamicMenuViewModelFormat || format == this.formats.OfficeControlViewModelFormat);
        }
    }
}
