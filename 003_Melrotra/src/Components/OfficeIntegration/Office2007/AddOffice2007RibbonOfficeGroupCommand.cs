/*
 * Supplies the built-in Office group kind with fixed defaults and no descriptor. Like the custom
 * group, it can be held only by a tab.
 */
namespace Melrotra.Components.OfficeIntegration.Office2007
{
    using Melrotra.Components.Tree;

    /// <summary>
    /// Adds a built-in Office group, whose IdMso is still to be given, where a group may stand.
    /// </summary>
    public class AddOffice2007RibbonOfficeGroupCommand : AddOffice2007RibbonElementCommand
    {
        public AddOffice2007RibbonOfficeGroupCommand(IOfficeIntegrationRootViewModel rootViewModel, IOffice2007ViewModelFactory viewModelFactory, IElementAdder elementAdder)
            : base(rootViewModel, viewModelFactory, elementAdder)
        {
        }

        protected override IOfficeIntegrationViewModel CreateElement()
        {
            var officeGroup = this.ViewModelFactory.CreateOffice2007OfficeGroupViewModel();
            officeGroup.Visible = true;
            // A fixed IdName; distinct ids come from the base's EnsureUniqueness.
            officeGroup.IdName = "OfficeGroup";
            // Empty until the user enters the IdMso of the built-in group.
            officeGroup.IdMso = string.Empty;
            return officeGroup;
        }

        protected override bool CanHold(ITreeNodeViewModel container)
        {
            return container is IOfficeIntegrationTabViewModel;
        }
    }
}
