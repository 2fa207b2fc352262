/*
 * Converts a built-in Office group between its stored command form and its tree view model, in
 * both directions. Push builds a group view model from the command, copies five fields (Id,
 * IdName, Label, Visible, IdMso), loads its navigation settings and links it under the parent
 * node. Pull builds a group command from the view model, copies the same five fields back, saves
 * the navigation settings and appends the command to the container. Unlike the control strategy,
 * no Size is carried.
 */
using Melrotra.Common;
using Melrotra.Components.Tree;
using Melrotra.Solution;
using Melrotra.Solution.OfficeIntegrationContainer;
using Melrotra.Solution.OfficeIntegrationContainer.Office2007;

namespace Melrotra.Components.OfficeIntegration.Office2007
{
    public class Office2007OfficeGroupStrategy : IPullStrategy, IPushStrategy
    {
        private readonly IOffice2007ViewModelFactory viewModelFactory;
        private readonly IOffice2007Factory officeIntegrationFactory;
        private readonly ITreeNavigatedViewModelSettingsPresenter viewModelSettingsPresenter;

        public Office2007OfficeGroupStrategy(IOffice2007ViewModelFactory viewModelFactory,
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
            var officeGroupViewModel = viewModelFactory.CreateOffice2007OfficeGroupViewModel();

            // The command must expose the office group interface, because IdMso is not part of the
            // general command type.
            var officeIntegrationCommandCasted = officeIntegrationCommand.CastTo<IOfficeIntegrationOfficeGroup>();

            officeGroupViewModel.Id = officeIntegrationCommandCasted.Id;
            officeGroupViewModel.IdName = officeIntegrationCommandCasted.IdName;
            officeGroupViewModel.ValidatedLabel.Value = officeIntegrationCommandCasted.Label;
            officeGroupViewModel.Visible = officeIntegrationCommandCasted.Visible;
            officeGroupViewModel.IdMso = officeIntegrationCommandCasted.IdMso;

            viewModelSettingsPresenter.LoadTreeNavigatedViewModelSettings(officeGroupViewModel, viewModelSettings);

            // Adding the node to the parent's children and setting its Parent keeps both
            // directions of the tree link consistent.
            officeIntegrationViewModel.Children.Add(officeGroupViewModel);
            officeGroupViewModel.Parent = officeIntegrationViewModel;
        }

        public void Pull(ITreeNodeViewModel officeIntegrationViewModel,
                         IOfficeIntegrationCommandContainer officeIntegrationCommandContainer,
                         ITreeNavigatedViewModelSettings viewModelSettings)
        {
            // The cast is to the shared office view model interface, which the control view model
            // also satisfies through inheritance, so a control node passed here would be saved as
            // a group without its Size.
            var officeGroupViewModel = officeIntegrationViewModel.CastTo<IOfficeIntegrationOfficeViewModel>();
            var officeGroup = officeIntegrationFactory.CreateOfficeGroup();
            officeGroup.Id = officeGroupViewModel.Id;
            officeGroup.IdName = officeGroupViewModel.IdName;
            officeGroup.Label = officeGroupViewModel.ValidatedLabel.Value;
            officeGroup.IdMso = officeGroupViewModel.IdMso;
            officeGroup.Visible = officeGroupViewModel.Visible;

            // The node's navigation settings are saved before the command is added, mirroring the
            // load step in Push.
            viewModelSettingsPresenter.SaveTreeNavigatedViewModelSettings(officeGroupViewModel, viewModelSettings);

            officeIntegrationCommandContainer.Children.Add(officeGroup);
        }
    }
}
