/*
 * Converts an Office 2007 group between its stored command form and its tree view model, in both
 * directions. Push creates a group view model from an IOffice2007Group, loads tree settings,
 * attaches it under the parent node and shows a container presenter. Pull creates a group from the
 * view model, saves the settings, appends it to the container and has the presenter save. Only
 * four members are copied each way: Id, IdName, the label and Visible.
 */
namespace Melrotra.Components.OfficeIntegration.Office2007
{
    using Melrotra.Common;

    using Melrotra.Components.Tree;

    using Melrotra.Solution;

    using Melrotra.Solution.OfficeIntegrationContainer;

    using Melrotra.Solution.OfficeIntegrationContainer.Office2007;

    public class Office2007GroupStrategy : IPullStrategy, IPushStrategy
    {
        private readonly IOffice2007ViewModelFactory viewModelFactory;

        /// <summary>
        /// Used only by Pull, through CreateGroup, to make the group appended to the container.
        /// </summary>
        private readonly IOffice2007Factory factory;

        private readonly ITreeNavigatedViewModelSettingsPresenter viewModelSettingsPresenter;

        public Office2007GroupStrategy(IOffice2007ViewModelFactory office2007ViewModelFactory, IOffice2007Factory factory, ITreeNavigatedViewModelSettingsPresenter viewModelSettingsPresenter)
        {
            this.viewModelFactory = office2007ViewModelFactory;
            this.factory = factory;
            this.viewModelSettingsPresenter = viewModelSettingsPresenter;
        }

        /// <summary>
        /// The command must be castable to IOffice2007Group. Each call adds a new child node under
        /// the given view model.
        /// </summary>
        public void Push(IOfficeIntegrationCommand officeIntegrationCommand, ITreeNodeViewModel officeIntegrationViewModel, ITreeNavigatedViewModelSettings viewModelSettings)
        {
            var officeIntegrationGroupViewModel = this.viewModelFactory.CreateOffice2007GroupViewModel();
            var officeIntegrationGroup = officeIntegrationCommand.CastTo<IOffice2007Group>();

            officeIntegrationGroupViewModel.Id = officeIntegrationGroup.Id;
            officeIntegrationGroupViewModel.IdName = officeIntegrationGroup.IdName;
            officeIntegrationGroupViewModel.ValidatedLabel.Value = officeIntegrationGroup.Label;
            officeIntegrationGroupViewModel.Visible = officeIntegrationGroup.Visible;
            // Settings load before the node is attached. Parent is set right after it is added to
            // Children, so the presenter's Show sees a linked node.
            this.viewModelSettingsPresenter.LoadTreeNavigatedViewModelSettings(officeIntegrationGroupViewModel, viewModelSettings);
            officeIntegrationViewModel.Children.Add(officeIntegrationGroupViewModel);
            officeIntegrationGroupViewModel.Parent = officeIntegrationViewModel;

            var officeIntegrationGroupPresenter = this.viewModelFactory.CreateOffice2007CommandContainerPresenter(officeIntegrationGroup, officeIntegrationGroupViewModel, viewModelSettings);
            officeIntegrationGroupPresenter.Show();
        }

        /// <summary>
        /// The node must be castable to IOffice2007GroupViewModel. Each call creates a new group
        /// and appends it to the container.
        /// </summary>
        public void Pull(ITreeNodeViewModel officeIntegrationViewModel, IOfficeIntegrationCommandContainer officeIntegrationCommandContainer, ITreeNavigatedViewModelSettings viewModelSettings)
        {
            var officeIntegrationGroupViewModel = officeIntegrationViewModel.CastTo<IOffice2007GroupViewModel>();
            var officeIntegrationGroup = this.factory.CreateGroup();

            officeIntegrationGroup.Id = officeIntegrationGroupViewModel.Id;
            officeIntegrationGroup.IdName = officeIntegrationGroupViewModel.IdName;
            officeIntegrationGroup.Label = officeIntegrationGroupViewModel.ValidatedLabel.Value;
            officeIntegrationGroup.Visible = officeIntegrationGroupViewModel.Visible;
            this.viewModelSettingsPresenter.SaveTreeNavigatedViewModelSettings(officeIntegrationGroupViewModel, viewModelSettings);
            // The group is added to the container before the presenter built from it is asked to
            // Save.
            officeIntegrationCommandContainer.Children.Add(officeIntegrationGroup);

            var officeIntegrationGroupPresenter = this.viewModelFactory.CreateOffice2007CommandContainerPresenter(officeIntegrationGroup, officeIntegrationGroupViewModel, viewModelSettings);
            officeIntegrationGroupPresenter.Save();
        }
    }
}
