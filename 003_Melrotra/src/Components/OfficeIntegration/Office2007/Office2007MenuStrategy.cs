/*
 * Converts an Office 2007 menu between its stored command form and its tree view model, in both
 * directions. Push creates a menu view model from an IOffice2007Menu, copies nine members
 * including Screentip, loads tree settings, attaches it under the parent node and shows a
 * container presenter. Pull does the reverse: it builds a menu from the view model, saves
 * settings, appends the menu to the container and has the presenter save. The copied member lists
 * in Push and Pull must stay identical for a menu to survive a round trip.
 */
namespace Melrotra.Components.OfficeIntegration.Office2007
{
    using Melrotra.Common;

    using Melrotra.Components.Tree;

    using Melrotra.Solution;

    using Melrotra.Solution.OfficeIntegrationContainer;

    using Melrotra.Solution.OfficeIntegrationContainer.Office2007;

    public class Office2007MenuStrategy : IPullStrategy, IPushStrategy
    {
        private readonly IOffice2007ViewModelFactory viewModelFactory;

        /// <summary>
        /// Used only by Pull, through CreateMenu, to make the menu appended to the container.
        /// </summary>
        private readonly IOffice2007Factory officeIntegrationFactory;

        private readonly ITreeNavigatedViewModelSettingsPresenter viewModelSettingsPresenter;

        public Office2007MenuStrategy(IOffice2007ViewModelFactory viewModelFactory, IOffice2007Factory officeIntegrationFactory, ITreeNavigatedViewModelSettingsPresenter viewModelSettingsPresenter)
        {
            this.viewModelFactory = viewModelFactory;
            this.officeIntegrationFactory = officeIntegrationFactory;
            this.viewModelSettingsPresenter = viewModelSettingsPresenter;
        }

        /// <summary>
        /// The command must be castable to IOffice2007Menu. Each call adds a new child node under
        /// the given view model.
        /// </summary>
        public void Push(IOfficeIntegrationCommand officeIntegrationCommand, ITreeNodeViewModel officeIntegrationViewModel, ITreeNavigatedViewModelSettings viewModelSettings)
        {
            var officeIntegrationMenuViewModel = this.viewModelFactory.CreateOffice2007MenuViewModel();
            var officeIntegrationMenu = officeIntegrationCommand.CastTo<IOffice2007Menu>();

            officeIntegrationMenuViewModel.Id = officeIntegrationMenu.Id;
            officeIntegrationMenuViewModel.IdName = officeIntegrationMenu.IdName;
            // The label is set through ValidatedLabel so that validation sees it.
            officeIntegrationMenuViewModel.ValidatedLabel.Value = officeIntegrationMenu.Label;
            officeIntegrationMenuViewModel.Enabled = officeIntegrationMenu.Enabled;
            officeIntegrationMenuViewModel.ImageMso = officeIntegrationMenu.ImageMso;
            officeIntegrationMenuViewModel.Size = officeIntegrationMenu.Size;
            officeIntegrationMenuViewModel.Screentip = officeIntegrationMenu.Screentip;
            officeIntegrationMenuViewModel.Visible = officeIntegrationMenu.Visible;
            officeIntegrationMenuViewModel.Image = officeIntegrationMenu.Image;
            // Settings load before the node is added and linked to its parent. Show is called
            // last, on a fully populated and attached node.
            this.viewModelSettingsPresenter.LoadTreeNavigatedViewModelSettings(officeIntegrationMenuViewModel, viewModelSettings);
            officeIntegrationViewModel.Children.Add(officeIntegrationMenuViewModel);
            officeIntegrationMenuViewModel.Parent = officeIntegrationViewModel;

            var officeIntegrationMenuPresenter = this.viewModelFactory.CreateOffice2007CommandContainerPresenter(officeIntegrationMenu, officeIntegrationMenuViewModel, viewModelSettings);
            officeIntegrationMenuPresenter.Show();
        }

        /// <summary>
        /// The node must be castable to IOffice2007MenuViewModel. A new menu is created and
        /// appended on every call.
        /// </summary>
        public void Pull(ITreeNodeViewModel officeIntegrationViewModel, IOfficeIntegrationCommandContainer officeIntegrationCommandContainer, ITreeNavigatedViewModelSettings viewModelSettings)
        {
            var officeIntegrationMenuViewModel = officeIntegrationViewModel.CastTo<IOffice2007MenuViewModel>();
            var officeIntegrationMenu = this.officeIntegrationFactory.CreateMenu();

            officeIntegrationMenu.Id = officeIntegrationMenuViewModel.Id;
            officeIntegrationMenu.IdName = officeIntegrationMenuViewModel.IdName;
            officeIntegrationMenu.Label = officeIntegrationMenuViewModel.ValidatedLabel.Value;
            officeIntegrationMenu.Enabled = officeIntegrationMenuViewModel.Enabled;
            officeIntegrationMenu.ImageMso = officeIntegrationMenuViewModel.ImageMso;
            officeIntegrationMenu.Size = officeIntegrationMenuViewModel.Size;
            officeIntegrationMenu.Screentip = officeIntegrationMenuViewModel.Screentip;
            officeIntegrationMenu.Visible = officeIntegrationMenuViewModel.Visible;
            officeIntegrationMenu.Image = officeIntegrationMenuViewModel.Image;
            this.viewModelSettingsPresenter.SaveTreeNavigatedViewModelSettings(officeIntegrationMenuViewModel, viewModelSettings);
            // The menu joins the container before the presenter built from it saves.
            officeIntegrationCommandContainer.Children.Add(officeIntegrationMenu);

            var officeIntegrationMenuPresenter = this.viewModelFactory.CreateOffice2007CommandContainerPresenter(officeIntegrationMenu, officeIntegrationMenuViewModel, viewModelSettings);
            officeIntegrationMenuPresenter.Save();
        }
    }
}
