/*
 * Supplies the tab kind with fixed defaults; only the tree root can hold a tab.
 */
namespace Melrotra.Components.OfficeIntegration.Office2007
{
    using Melrotra.Components.Tree;

    /// <summary>
    /// Adds a tab after the selection's tab, or as the last one.
    /// </summary>
    public class AddOffice2007RibbonTabCommand : AddOffice2007RibbonElementCommand
    {
        public AddOffice2007RibbonTabCommand(IOfficeIntegrationRootViewModel rootViewModel, IOffice2007ViewModelFactory viewModelFactory, IElementAdder elementAdder)
            : base(rootViewModel, viewModelFactory, elementAdder)
        {
        }

        protected override IOfficeIntegrationViewModel CreateElement()
        {
            var tab = this.ViewModelFactory.CreateOffice2007TabViewModel();
            tab.Visible = true;
            tab.IdName = "Tab";
            // A bracketed placeholder label, like the group's, for the user to replace.
            tab.ValidatedLabel.Value = "[My Tab]";
            return tab;
        }

        protected override bool CanHold(ITreeNodeViewModel container)
        {
            // The root is the only tab container. With a group or control selected, the base looks
            // at the elements around the selection to find the root.
            return container is IOfficeIntegrationRootViewModel;
        }
    }
}
