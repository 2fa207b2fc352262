/*
 * Converts Office 2007 dynamic menus between the solution's command objects and the editor's tree
 * of view models, in both directions. Push takes a command and builds a new dynamic menu view
 * model from the view model factory. It copies each menu field onto it, loads tree-navigation
 * settings through the presenter, and attaches it under the given parent node. Pull reads a
 * dynamic menu view model, builds a new menu from the Office 2007 factory, copies the same fields
 * back, saves the settings, and appends the menu to the container. The menu is handled as a single
 * command node with no child items, and the two field lists must stay mirrored or a property is
 * lost on a round trip.
 */
using Melrotra.Common;
using Melrotra.Components.Tree;
using Melrotra.Solution;
using Melrotra.Solution.OfficeIntegrationContainer;
using Melrotra.Solution.OfficeIntegrationContainer.Office2007;

namespace Melrotra.Components.OfficeIntegration.Office2007
{
    public class Office2007DynamicMenuStrategy : IPullStrategy, IPushStrategy
    {
        /// <summary>
        /// Only Push uses the view model factory and only Pull uses the Office factory; both
        /// directions use the settings presenter.
        /// </summary>
        private readonly IOffice2007ViewModelFactory viewModelFactory;
        private readonly IOffice2007Factory officeIntegrationFactory;
        private readonly ITreeNavigatedViewModelSettingsPresenter viewModelSettingsPresenter;

        public Office2007DynamicMenuStrategy(
            IOffice2007ViewModelFactory viewModelFactory,
            IOffice2007Factory officeIntegrationFactory,
            ITreeNavigatedViewModelSettingsPresenter viewModelSettingsPresenter)
        {
            this.viewModelFactory = viewModelFactory;
            this.officeIntegrationFactory = officeIntegrationFactory;
            this.viewModelSettingsPresenter = viewModelSettingsPresenter;
        }

        public void Push(
            IOfficeIntegrationCommand officeIntegrationCommand,
            ITreeNodeViewModel officeIntegrationViewModel,
            ITreeNavigatedViewModelSettings viewModelSettings)
        {
            var office2007DynamicMenuViewModel = viewModelFactory.CreateOffice2007DynamicMenuViewModel();
            // The command arrives as the general command interface, and the cast exposes the
            // menu's fields such as ImageMso, Size and Image.
            var office2007DynamicMenu = officeIntegrationCommand.CastTo<IOffice2007DynamicMenu>();
            office2007DynamicMenuViewModel.Id = office2007DynamicMenu.Id;
            office2007DynamicMenuViewModel.IdName = office2007DynamicMenu.IdName;
            // The label is written into the validatable wrapper's Value, because the view model's
            // validation level is read from that wrapper.
            office2007DynamicMenuViewModel.ValidatedLabel.Value = office2007DynamicMenu.Label;
            office2007DynamicMenuViewModel.Enabled = office2007DynamicMenu.Enabled;
            office2007DynamicMenuViewModel.Visible = office2007DynamicMenu.Visible;
            office2007DynamicMenuViewModel.CommandArgument = office2007DynamicMenu.CommandArgument;
            office2007DynamicMenuViewModel.CommandName = office2007DynamicMenu.CommandName;
            office2007DynamicMenuViewModel.ImageMso = office2007DynamicMenu.ImageMso;
            office2007DynamicMenuViewModel.Screentip = office2007DynamicMenu.Screentip;
            office2007DynamicMenuViewModel.Size = office2007DynamicMenu.Size;
            office2007DynamicMenuViewModel.Image = office2007DynamicMenu.Image;
            viewModelSettingsPresenter.LoadTreeNavigatedViewModelSettings(office2007DynamicMenuViewModel, viewModelSettings);

            // Both tree links are made here: the new node is added to the parent's children and is
            // also given its parent reference.
            officeIntegrationViewModel.Children.Add(office2007DynamicMenuViewModel);
            office2007DynamicMenuViewModel.Parent = officeIntegrationViewModel;
        }

        public void Pull(ITreeNodeViewModel officeIntegrationViewModel, IOfficeIntegrationCommandContainer officeIntegrationCommandContainer, ITreeNavigatedViewModelSettings viewModelSettings)
        {
            // No child items are read, because the dynamic menu view model is a command node whose
            // CanHaveChildren is false.
            var office2007DynamicMenuViewModel = officeIntegrationViewModel.CastTo<IOffice2007DynamicMenuViewModel>();
            var office2007DynamicMenu = officeIntegrationFactory.CreateDynamicMenu();
            office2007DynamicMenu.Id = office2007DynamicMenuViewModel.Id;
            office2007DynamicMenu.IdName = office2007DynamicMenuViewModel.IdName;
            // The label is read back from the wrapper's Value, mirroring Push.
            office2007DynamicMenu.Label = office2007DynamicMenuViewModel.ValidatedLabel.Value;
            office2007DynamicMenu.Enabled = office2007DynamicMenuViewModel.Enabled;
            office2007DynamicMenu.Visible = office2007DynamicMenuViewModel.Visible;
            office2007DynamicMenu.CommandArgument = office2007DynamicMenuViewModel.CommandArgument;
            office2007DynamicMenu.CommandName = office2007DynamicMenuViewModel.CommandName;
            office2007DynamicMenu.ImageMso = office2007DynamicMenuViewModel.ImageMso;
            office2007DynamicMenu.Screentip = office2007DynamicMenuViewModel.Screentip;
            office2007DynamicMenu.Size = office2007DynamicMenuViewModel.Size;
            office2007DynamicMenu.Image = office2007DynamicMenuViewModel.Image;
            viewModelSettingsPresenter.SaveTreeNavigatedViewModelSettings(office2007DynamicMenuViewModel, viewModelSettings);

            officeIntegrationCommandContainer.Children.Add(office2007DynamicMenu);
        }
    }
}
