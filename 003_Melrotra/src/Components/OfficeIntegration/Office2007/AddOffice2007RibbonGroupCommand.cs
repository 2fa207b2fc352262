/*
 * Supplies the custom-group kind with fixed defaults instead of a descriptor, so its constructor
 * takes none.
 */
namespace Melrotra.Components.OfficeIntegration.Office2007
{
    using Melrotra.Components.Tree;

    /// <summary>
    /// Adds a group to the selected tab, or after the selection's group.
    /// </summary>
    public class AddOffice2007RibbonGroupCommand : AddOffice2007RibbonElementCommand
    {
        public AddOffice2007RibbonGroupCommand(IOfficeIntegrationRootViewModel rootViewModel, IOffice2007ViewModelFactory viewModelFactory, IElementAdder elementAdder)
            : base(rootViewModel, viewModelFactory, elementAdder)
        {
        }

        protected override IOfficeIntegrationViewModel CreateElement()
        {
            var group = this.ViewModelFactory.CreateOffice2007GroupViewModel();
            group.Visible = true;
            // A fixed IdName for every new group; the base's EnsureUniqueness gives each one an id
            // of its own.
            group.IdName = "Group";
            group.ValidatedLabel.Value = "[My Group]";
            return group;
        }

        protected override bool CanHold(ITreeNodeViewModel container)
        {
            // The check is on the shared tab interface, so any tab view model qualifies.
            return container is IOfficeIntegrationTabViewModel;
        }
    }
}
