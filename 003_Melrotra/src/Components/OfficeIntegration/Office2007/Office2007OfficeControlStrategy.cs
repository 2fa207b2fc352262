/*
 * Converts a built-in Office control between its stored command form and its tree view model, in
 * both directions. Push builds a control view model from a command, copies its fields, loads the
 * saved navigation settings onto it and hangs it under the given parent node. Pull does the
 * reverse: it builds a control command from the view model, saves the node's navigation settings
 * and appends the command to the container. Both methods copy the same six fields (Id, IdName,
 * Label, Visible, IdMso, Size), so a field added on one side must be added on the other to survive
 * a round trip.
 */
using Melrotra.Common;
using Melrotra.Components.Tree;
using Melrotra.Solution;
using Melrotra.Solution.OfficeIntegrationContainer;
using Melrotra.Solution.OfficeIntegrationContainer.Office2007;

namespace Melrotra.Components.OfficeIntegration.Office2007
{
    public class Office2007OfficeControlStrategy : IPullStrategy, IPushStrategy
    {
        private readonly IOffice2007ViewModelFactory viewModelFactory;
        private readonly IOffice2007Factory officeIntegrationFactory;
        private readonly ITreeNavigatedViewModelSettingsPresenter viewModelSettingsPresenter;

        public Office2007OfficeControlStrategy(IOffice2007ViewModelFactory viewModelFactory,
                                               IOffice2007Factory officeIntegrationFactory,
                                               ITreeNavigatedViewModelSettingsPresenter viewModelSettingsPresenter)
        {
            this.viewModelFactory = viewModelFactory;
            this.officeIntegrationFactory = officeIntegrationFactory;
            this.viewModelSettingsPresenter = viewModelSettingsPresenter;
        }

        public void Push(IOfficeIntegrationCommand officeIntegrationCommand,
                            ITreeNodeViewModel officeIntegrationViewModel,
                           ITreeNavigatedViewModelSettings viewModelSettings)
        {
            var officeControlViewModel = viewModelFactory.CreateOffice2007OfficeControlViewModel();

            // The command is read through the office control interface, because Size and IdMso are
            // not part of the general command type.
            var officeIntegrationCommandCasted = officeIntegrationCommand.CastTo<IOfficeIntegrationOfficeControl>();

            officeControlViewModel.Id = officeIntegrationCommandCasted.Id;
            officeControlViewModel.IdName = officeIntegrationCommandCasted.IdName;
            // The label goes into ValidatedLabel.Value rather than a plain property, so the node's
            // validation level follows it.
            officeControlViewModel.ValidatedLabel.Value = officeIntegrationCommandCasted.Label;
            officeControlViewModel.Visible = officeIntegrationCommandCasted.Visible;
            officeControlViewModel.IdMso = officeIntegrationCommandCasted.IdMso;
            officeControlViewModel.Size = officeIntegrationCommandCasted.Size;

            // Settings are applied only after the fields are copied and before the node joins the
            // tree.
            viewModelSettingsPresenter.LoadTreeNavigatedViewModelSettings(officeControlViewModel, viewModelSettings);

            // Both sides of the link are set, the parent's child list and the child's Parent, so
            // the tree can be walked either way.
            officeIntegrationViewModel.Children.Add(officeControlViewModel);
            officeControlViewModel.Parent = officeIntegrationViewModel;
        }

        public void Pull(ITreeNodeViewModel officeIntegrationViewModel,
                         IOfficeIntegrationCommandContainer officeIntegrationCommandContainer,
                         ITreeNavigatedViewModelSettings viewModelSettings)
        {
            // Pull accepts any node that implements the office control view model interface, not
            // only the class Push creates.
            var controlViewModel = officeIntegrationViewModel.CastTo<IOfficeIntegrationOfficeControlViewModel>();
            var control = officeIntegrationFactory.CreateOfficeControl();
            control.Id = controlViewModel.Id;
            control.IdName = controlViewModel.IdName;
            control.Label = controlViewModel.ValidatedLabel.Value;
            control.IdMso = controlViewModel.IdMso;
            control.Visible = controlViewModel.Visible;
            control.Size = controlViewModel.Size;

            // Pull saves settings into viewModelSettings, while Push reads from the same kind of
            // object, so both directions share one settings store.
            viewModelSettingsPresenter.SaveTreeNavigatedViewModelSettings(controlViewModel, viewModelSettings);

            officeIntegrationCommandContainer.Children.Add(control);
        }
    }
}
