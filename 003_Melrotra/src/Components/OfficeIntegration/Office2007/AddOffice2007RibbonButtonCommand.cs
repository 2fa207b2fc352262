/*
 * Supplies the button kind to the shared add command. CreateElement copies the presets into a
 * fresh button view model, and CanHold accepts groups, menus and galleries. The base command calls
 * CreateElement, runs EnsureUniqueness on the result, and then places it with the help of CanHold.
 */
namespace Melrotra.Components.OfficeIntegration.Office2007
{
    using Melrotra.Components.Tree;

    /// <summary>
    /// Adds a button, preset by the descriptor bound for the command's name, to the selection's
    /// group, menu or gallery.
    /// </summary>
    public class AddOffice2007RibbonButtonCommand : AddOffice2007RibbonElementCommand
    {
        /// <summary>
        /// Every preset comes from here; this command sets no value of its own.
        /// </summary>
        private readonly IOffice2007ElementDescriptor descriptor;

        public AddOffice2007RibbonButtonCommand(IOfficeIntegrationRootViewModel rootViewModel, IOffice2007ViewModelFactory viewModelFactory, IElementAdder elementAdder, IOffice2007ElementDescriptor descriptor)
            : base(rootViewModel, viewModelFactory, elementAdder)
        {
            this.descriptor = descriptor;
        }

        protected override IOfficeIntegrationViewModel CreateElement()
        {
            var button = this.ViewModelFactory.CreateOffice2007ButtonViewModel();
            // IdName is copied as is; the base runs EnsureUniqueness on the button after this
            // method returns.
            button.IdName = this.descriptor.IdName;
            button.ValidatedLabel.Value = this.descriptor.Label;
            button.Visible = this.descriptor.Visible;
            button.Enabled = this.descriptor.Enabled;
            // Buttons carry CommandName and CommandArgument, as dynamic menus do; plain menus do
            // not.
            button.CommandName = this.descriptor.CommandName;
            button.CommandArgument = this.descriptor.CommandArgument;
            button.Size = this.descriptor.Size;
            button.ImageMso = this.descriptor.ImageMso;
            button.Image = this.descriptor.Image;
            button.Screentip = this.descriptor.Screentip;
            return button;
        }

        protected override bool CanHold(ITreeNodeViewModel container)
        {
            // A button may sit inside a menu or a gallery, where menus and dynamic menus are
            // accepted only by groups.
            return container is IOffice2007GroupViewModel || container is IOffice2007MenuViewModel || container is IOffice2007GalleryViewModel;
        }
    }
}
