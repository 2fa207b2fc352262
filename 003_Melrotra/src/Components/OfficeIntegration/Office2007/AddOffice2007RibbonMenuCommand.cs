/*
 * Supplies the menu kind to the shared add command. It copies label, visibility, enabled state,
 * size, images and screentip from the descriptor. Unlike the button and dynamic-menu commands, it
 * copies no CommandName or CommandArgument.
 */
namespace Melrotra.Components.OfficeIntegration.Office2007
{
    using Melrotra.Components.Tree;

    /// <summary>
    /// Adds a menu, preset by the descriptor bound for the command's name, to the selection's
    /// group.
    /// </summary>
    public class AddOffice2007RibbonMenuCommand : AddOffice2007RibbonElementCommand
    {
        private readonly IOffice2007ElementDescriptor descriptor;

        public AddOffice2007RibbonMenuCommand(IOfficeIntegrationRootViewModel rootViewModel, IOffice2007ViewModelFactory viewModelFactory, IElementAdder elementAdder, IOffice2007ElementDescriptor descriptor)
            : base(rootViewModel, viewModelFactory, elementAdder)
        {
            this.descriptor = descriptor;
        }

        protected override IOfficeIntegrationViewModel CreateElement()
        {
            var menu = this.ViewModelFactory.CreateOffice2007MenuViewModel();
            // IdName is copied as is; the base's EnsureUniqueness, run afterwards, gives the menu
            // an id of its own.
            menu.IdName = this.descriptor.IdName;
            menu.ValidatedLabel.Value = this.descriptor.Label;
            menu.Visible = this.descriptor.Visible;
            menu.Enabled = this.descriptor.Enabled;
            menu.Size = this.descriptor.Size;
            menu.ImageMso = this.descriptor.ImageMso;
            menu.Image = this.descriptor.Image;
            menu.Screentip = this.descriptor.Screentip;
            return menu;
        }

        protected override bool CanHold(ITreeNodeViewModel container)
        {
            // Only groups can hold a menu, so a menu is never placed inside another menu or a
            // gallery by this command.
            return container is IOffice2007GroupViewModel;
        }
    }
}
