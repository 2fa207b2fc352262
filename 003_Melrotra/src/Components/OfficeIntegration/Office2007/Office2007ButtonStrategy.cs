/*
 * Converts Office 2007 buttons between the solution's command objects and the editor's tree of
 * view models, in both directions. Push takes a command and builds a new button view model from
 * the view model factory. It copies each button field onto it, loads tree-navigation settings
 * through the presenter, and attaches it under the given parent node. Pull reverses this: it reads
 * a button view model, builds a new button from the Office 2007 factory, copies the same fields
 * back, saves the settings, and appends the button to the container. The two field lists mirror
 * each other, so a property mapped in only one direction is lost on a round trip.
 */
using Melrotra.Common;
using Melrotra.Components.Tree;
using Melrotra.Solution;
using Melrotra.Solution.OfficeIntegrationContainer;
using Melrotra.Solution.OfficeIntegrationContainer.Office2007;

namespace Melrotra.Components.OfficeIntegration.Office2007
{
    public class Office2007ButtonStrategy : IPullStrategy, IPushStrategy
    {
        /// <summary>
        /// Only Push uses the view model factory and only Pull uses the Office factory; both
        /// directions use the settings presenter.
        /// </summary>
        private readonly IOffice2007ViewModelFactory viewModelFactory;
        private readonly IOffice2007Factory officeIntegrationFactory;
        private readonly ITreeNavigatedViewModelSettingsPresenter viewModelSettingsPresenter;

        public Office2007ButtonStrategy(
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
            var office2007ButtonViewModel = viewModelFactory.CreateOffice2007ButtonViewModel();
            // The command arrives as the general command interface, and the cast exposes the
            // button-only fields such as Size, Screentip and Image.
            var office2007Button = officeIntegrationCommand.CastTo<IOffice2007Button>();
            office2007ButtonViewModel.Id = office2007Button.Id;
            office2007ButtonViewModel.IdName = office2007Button.IdName;
            // The label is written into the validatable wrapper's Value, not a plain property,
            // because the view model's validation level is read from that wrapper.
            office2007ButtonViewModel.ValidatedLabel.Value = office2007Button.Label;
            office2007ButtonViewModel.Enabled = office2007Button.Enabled;
            office2007ButtonViewModel.Visible = office2007Button.Visible;
            office2007ButtonViewModel.CommandArgument = office2007Button.CommandArgument;
            office2007ButtonViewModel.CommandName = office2007Button.CommandName;
            office2007ButtonViewModel.ImageMso = office2007Button.ImageMso;
            office2007ButtonViewModel.Size = office2007Button.Size;
            office2007ButtonViewModel.Screentip = office2007Button.Screentip;
            office2007ButtonViewModel.Image = office2007Button.Image;
            viewModelSettingsPresenter.LoadTreeNavigatedViewModelSettings(office2007ButtonViewModel, viewModelSettings);

            // Both tree links are made here: the new node goes into the parent's children and is
            // also given its parent reference.
            officeIntegrationViewModel.Children.Add(office2007ButtonViewModel);
            office2007ButtonViewModel.Parent = officeIntegrationViewModel;
        }

        public void Pull(ITreeNodeViewModel officeIntegrationViewModel, IOfficeIntegrationCommandContainer officeIntegrationCommandContainer, ITreeNavigatedViewModelSettings viewModelSettings)
        {
            // Pull reads no children, because a button view model is a command node whose
            // CanHaveChildren is false.
            var office2007ButtonViewModel = officeIntegrationViewModel.CastTo<IOffice2007ButtonViewModel>();
            var office2007Button = officeIntegrationFactory.CreateButton();
            office2007Button.Id = office2007ButtonViewModel.Id;
            office2007Button.IdName = office2007ButtonViewModel.IdName;
            // The label is read back from the wrapper's Value, mirroring Push.
            office2007Button.Label = office2007ButtonViewModel.ValidatedLabel.Value;
            office2007Button.Enabled = office2007ButtonViewModel.Enabled;
            office2007Button.Visible = office2007ButtonViewModel.Visible;
            office2007Button.CommandArgument = office2007ButtonViewModel.CommandArgument;
            office2007Button.CommandName = office2007ButtonViewModel.CommandName;
            office2007Button.ImageMso = office2007ButtonViewModel.ImageMso;
            office2007Button.Size = office2007ButtonViewModel.Size;
            office2007Button.Screentip = office2007ButtonViewModel.Screentip;
            office2007Button.Image = office2007ButtonViewModel.Image;
            viewModelSettingsPresenter.SaveTreeNavigatedViewModelSettings(office2007ButtonViewModel, viewModelSettings);

            officeIntegrationCommandContainer.Children.Add(office2007Button);
        }
    }
}
