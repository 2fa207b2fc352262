/*
 * Supplies the built-in Office control kind with fixed defaults and no descriptor; only groups can
 * hold it.
 */
namespace Melrotra.Components.OfficeIntegration.Office2007
{
    using Melrotra.Components.Tree;

    /// <summary>
    /// Adds a built-in Office control, whose IdMso is still to be given, to the selection's group.
    /// </summary>
    public class AddOffice2007RibbonOfficeControlCommand : AddOffice2007RibbonElementCommand
    {
        public AddOffice2007RibbonOfficeControlCommand(IOfficeIntegrationRootViewModel rootViewModel, IOffice2007ViewModelFactory viewModelFactory, IElementAdder elementAdder)
            : base(rootViewModel, viewModelFactory, elementAdder)
        {
        }

        protected override IOfficeIntegrationViewModel CreateElement()
        {
            var officeControl = this.ViewModelFactory.CreateOffice2007OfficeControlViewModel();
            officeControl.Visible = true;
            officeControl.IdName = "OfficeControl";
            // Left empty for the user to enter; nothing here checks it.
            officeControl.IdMso = string.Empty;
            // "normal" is one of the two Office ribbon size values, the other being "large".
            officeControl.Size = "normal";
            return officeControl;
        }

        protected override bool CanHold(ITreeNodeViewModel container)
        {
            // The same rule as for menus: a group is the only container accepted.
            return container is IOffice2007GroupViewModel;
        }
    }
}
