/*
 * Converts an Office 2007 gallery between its stored command form and its tree view model, in both
 * directions. Push builds a gallery view model from an IOffice2007Gallery, loads its tree
 * settings, attaches it under the given parent node and then shows a container presenter for it.
 * Pull reverses this: it builds a gallery from the view model, saves the tree settings, appends
 * the gallery to the given container and asks the same kind of presenter to save. Both directions
 * copy the same twelve members, so a new gallery property must be added to both lists to survive a
 * round trip.
 */
namespace Melrotra.Components.OfficeIntegration.Office2007
{
    using Melrotra.Common;

    using Melrotra.Components.Tree;

    using Melrotra.Solution;

    using Melrotra.Solution.OfficeIntegrationContainer;

    using Melrotra.Solution.OfficeIntegrationContainer.Office2007;

    public class Office2007GalleryStrategy : IPullStrategy, IPushStrategy
    {
        /// <summary>
        /// Supplies the new gallery view model in Push and the container presenter in both
        /// directions.
        /// </summary>
        private readonly IOffice2007ViewModelFactory viewModelFactory;

        /// <summary>
        /// Used only by Pull, to create the gallery command that is filled and appended to the
        /// container.
        /// </summary>
        private readonly IOffice2007Factory officeIntegrationFactory;

        /// <summary>
        /// Loads tree-navigation settings into the view model during Push and writes them back
        /// during Pull.
        /// </summary>
        private readonly ITreeNavigatedViewModelSettingsPresenter viewModelSettingsPresenter;

        public Office2007GalleryStrategy(IOffice2007ViewModelFactory viewModelFactory, IOffice2007Factory officeIntegrationFactory, ITreeNavigatedViewModelSettingsPresenter viewModelSettingsPresenter)
        {
            this.viewModelFactory = viewModelFactory;
            this.officeIntegrationFactory = officeIntegrationFactory;
            this.viewModelSettingsPresenter = viewModelSettingsPresenter;
        }

        /// <summary>
        /// The given command must be castable to IOffice2007Gallery. A fresh view model is created
        /// on every call, so pushing the same command twice adds two child nodes.
        /// </summary>
        public void Push(IOfficeIntegrationCommand officeIntegrationCommand, ITreeNodeViewModel officeIntegrationViewModel, ITreeNavigatedViewModelSettings viewModelSettings)
        {
            var officeIntegrationGalleryViewModel = this.viewModelFactory.CreateOffice2007GalleryViewModel();
            var officeIntegrationGallery = officeIntegrationCommand.CastTo<IOffice2007Gallery>();

            officeIntegrationGalleryViewModel.Id = officeIntegrationGallery.Id;
            officeIntegrationGalleryViewModel.IdName = officeIntegrationGallery.IdName;
            officeIntegrationGalleryViewModel.CommandArgument = officeIntegrationGallery.CommandArgument;
            officeIntegrationGalleryViewModel.CommandName = officeIntegrationGallery.CommandName;
            officeIntegrationGalleryViewModel.Enabled = officeIntegrationGallery.Enabled;
            // The label goes through ValidatedLabel rather than a plain property. This lets the
            // view model's ValidationLevel reflect it.
            officeIntegrationGalleryViewModel.ValidatedLabel.Value = officeIntegrationGallery.Label;
            officeIntegrationGalleryViewModel.Size = officeIntegrationGallery.Size;
            officeIntegrationGalleryViewModel.Visible = officeIntegrationGallery.Visible;
            officeIntegrationGalleryViewModel.ImageMso = officeIntegrationGallery.ImageMso;
            officeIntegrationGalleryViewModel.Image = officeIntegrationGallery.Image;
            officeIntegrationGalleryViewModel.ItemHeight = officeIntegrationGallery.ItemHeight;
            officeIntegrationGalleryViewModel.ItemWidth = officeIntegrationGallery.ItemWidth;
            // Settings are loaded before the node is attached to its parent. The presenter is then
            // built with the same settings object.
            this.viewModelSettingsPresenter.LoadTreeNavigatedViewModelSettings(officeIntegrationGalleryViewModel, viewModelSettings);
            officeIntegrationViewModel.Children.Add(officeIntegrationGalleryViewModel);
            // Parent is set after the node is added to Children, so the parent and child links
            // point at each other before the presenter runs.
            officeIntegrationGalleryViewModel.Parent = officeIntegrationViewModel;

            // The presenter is built from the command, not the view model, and Show is called
            // last. Anything it does therefore sees a fully populated node that is already
            // attached.
            var officeIntegrationGalleryPresenter = this.viewModelFactory.CreateOffice2007CommandContainerPresenter(officeIntegrationGallery, officeIntegrationGalleryViewModel, viewModelSettings);
            officeIntegrationGalleryPresenter.Show();
        }

        /// <summary>
        /// The incoming node must be castable to IOffice2007GalleryViewModel. Every call creates a
        /// new gallery and appends it, so each pull adds an entry rather than replacing one.
        /// </summary>
        public void Pull(ITreeNodeViewModel officeIntegrationViewModel, IOfficeIntegrationCommandContainer officeIntegrationCommandContainer, ITreeNavigatedViewModelSettings viewModelSettings)
        {
            var officeIntegrationGalleryViewModel = officeIntegrationViewModel.CastTo<IOffice2007GalleryViewModel>();
            var officeIntegrationGallery = this.officeIntegrationFactory.CreateGallery();

            officeIntegrationGallery.Id = officeIntegrationGalleryViewModel.Id;
            officeIntegrationGallery.IdName = officeIntegrationGalleryViewModel.IdName;
            officeIntegrationGallery.CommandArgument = officeIntegrationGalleryViewModel.CommandArgument;
            officeIntegrationGallery.CommandName = officeIntegrationGalleryViewModel.CommandName;
            officeIntegrationGallery.Enabled = officeIntegrationGalleryViewModel.Enabled;
            // Reads the label back from ValidatedLabel.Value, mirroring the Push assignment.
            officeIntegrationGallery.Label = officeIntegrationGalleryViewModel.ValidatedLabel.Value;
            officeIntegrationGallery.Size = officeIntegrationGalleryViewModel.Size;
            officeIntegrationGallery.Visible = officeIntegrationGalleryViewModel.Visible;
            officeIntegrationGallery.ImageMso = officeIntegrationGalleryViewModel.ImageMso;
            officeIntegrationGallery.Image = officeIntegrationGalleryViewModel.Image;
            officeIntegrationGallery.ItemHeight = officeIntegrationGalleryViewModel.ItemHeight;
            officeIntegrationGallery.ItemWidth = officeIntegrationGalleryViewModel.ItemWidth;
            this.viewModelSettingsPresenter.SaveTreeNavigatedViewModelSettings(officeIntegrationGalleryViewModel, viewModelSettings);
            // The gallery is added to the container's Children before the presenter saves. The
            // presenter therefore works on a gallery that is already in the container.
            officeIntegrationCommandContainer.Children.Add(officeIntegrationGallery);

            var officeIntegrationGalleryPresenter = this.viewModelFactory.CreateOffice2007CommandContainerPresenter(officeIntegrationGallery, officeIntegrationGalleryViewModel, viewModelSettings);
            officeIntegrationGalleryPresenter.Save();
        }
    }
}
