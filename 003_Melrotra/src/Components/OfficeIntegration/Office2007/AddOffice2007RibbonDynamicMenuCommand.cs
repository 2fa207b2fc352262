/*
 * Supplies the dynamic-menu kind to the shared add command. CreateElement copies the descriptor's
 * presets, including CommandName and CommandArgument, which the plain menu command leaves out.
 * CanHold accepts only groups, and the base command makes the id unique and places the element.
 */
namespace Melrotra.Components.OfficeIntegration.Office2007
{
    using Melrotra.Components.Tree;

    /// <summary>
    /// Adds a dynamic menu, preset by the descriptor bound for the command's name, to the
    /// selection's group.
    /// </summary>
    public class AddOffice2007RibbonDynamicMenuCommand : AddOffice2007RibbonElementCommand
    {
        private readonly IOffice2007ElementDescriptor descriptor;

        public AddOffice2007RibbonDynamicMenuCommand(IOfficeIntegrationRootViewModel rootViewModel, IOffice2007ViewModelFactory viewModelFactory, IElementAdder elementAdder, IOffice2007ElementDescriptor descriptor)
            : base(rootViewModel, viewModelFactory, elementAdder)
        {
            this.descriptor = descriptor;
        }

        protected override IOfficeIntegrationViewModel CreateElement()
        {
            var dynamicMenu = this.ViewModelFactory.CreateOffice2007DynamicMenuViewModel();
            // IdName is copied as is; distinct ids come from EnsureUniqueness, which the base runs
            // afterwards.
            dynamicMenu.IdName = this.descriptor.IdName;
            dynamicMenu.ValidatedLabel.Value = this.descriptor.Label;
            dynamicMenu.Visible = this.descriptor.Visible;
            dynamicMenu.Enabled = this.descriptor.Enabled;
            dynamicMenu.CommandName = this.descriptor.CommandName;
            dynamicMenu.CommandArgument = this.descriptor.CommandArgument;
            dynamicMenu.Size = this.descriptor.Size;
            dynamicMenu.ImageMso = this.descriptor.ImageMso;
            dynamicMenu.Image = this.descriptor.Image;
            dynamicMenu.Screentip = this.descriptor.Screentip;
            return dynamicMenu;
        }

        protected override bool CanHold(ITreeNodeViewModel container)
        {
            // Only groups qualify, so a dynamic menu is never nested in a menu or gallery. If
            // something else is selected, the base looks at the elements around the selection.
            return container is IOffice2007GroupViewModel;
        }
    }
}
