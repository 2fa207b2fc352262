/*
 * Creates the Office 2007 ribbon tree's view models with new and resolves command-container
 * presenters from the resolution root. Office2007Presenter uses the tab method and the presenter
 * method together, calling Show or Save on each presenter right after it gets it.
 */
namespace Melrotra.Components.OfficeIntegration.Office2007
{
    using Ninject;
    using Ninject.Syntax;

    using Melrotra.Solution;
    using Melrotra.Solution.OfficeIntegrationContainer;

    /// <summary>
    /// Each call gives a new node; a container presenter comes from the kernel, initialized.
    /// </summary>
    public class Office2007ViewModelFactory : IOffice2007ViewModelFactory
    {
        private readonly IResolutionRoot resolutionRoot;

        public Office2007ViewModelFactory(IResolutionRoot resolutionRoot)
        {
            this.resolutionRoot = resolutionRoot;
        }

        /// <summary>
        /// The new tab's constructor sets InsertBeforeMso to an empty string, so a fresh tab never
        /// carries null there.
        /// </summary>
        public IOffice2007TabViewModel CreateOffice2007TabViewModel()
        {
            return new Office2007TabViewModel();
        }

        public IOffice2007GroupViewModel CreateOffice2007GroupViewModel()
        {
            return new Office2007GroupViewModel();
        }

        public IOfficeIntegrationOfficeViewModel CreateOffice2007OfficeGroupViewModel()
        {
            return new Office2007OfficeGroupViewModel();
        }

        public IOfficeIntegrationOfficeControlViewModel CreateOffice2007OfficeControlViewModel()
        {
            return new Office2007OfficeControlViewModel();
        }

        public IOffice2007DynamicMenuViewModel CreateOffice2007DynamicMenuViewModel()
        {
            return new Office2007DynamicMenuViewModel();
        }

        public IOffice2007GalleryViewModel CreateOffice2007GalleryViewModel()
        {
            return new Office2007GalleryViewModel();
        }

        public IOffice2007MenuViewModel CreateOffice2007MenuViewModel()
        {
            return new Office2007MenuViewModel();
        }

        public IOffice2007ButtonViewModel CreateOffice2007ButtonViewModel()
        {
            return new Office2007ButtonViewModel();
        }

        /// <summary>
        /// Ties a container presenter to one container, its tree node and the shared settings.
        /// </summary>
        public IOfficeIntegrationCommandContainerPresenter CreateOffice2007CommandContainerPresenter(IOfficeIntegrationCommandContainer officeIntegrationCommandContainer, IOfficeIntegrationViewModel officeIntegrationViewModel, ITreeNavigatedViewModelSettings viewModelSettings)
        {
            var presenter = this.resolutionRoot.Get<IOfficeIntegrationCommandContainerPresenter>();
            // Initialize runs before the presenter is returned, so callers can call Show or Save
            // on it at once.
            presenter.Initialize(officeIntegrationCommandContainer, officeIntegrationViewModel, viewModelSettings);
            return presenter;
        }
    }
}
