/*
 * Declares how the Office 2007 ribbon view models are created: tabs, groups, controls, dynamic
 * menus, galleries, menus and buttons, plus one presenter for command containers. The group and
 * control creators return the shared Office-integration interfaces, not Office 2007 specific ones.
 */
using Melrotra.Solution.OfficeIntegrationContainer;

namespace Melrotra.Components.OfficeIntegration.Office2007
{
    public interface IOffice2007ViewModelFactory
    {
        IOffice2007TabViewModel CreateOffice2007TabViewModel();
        IOffice2007GroupViewModel CreateOffice2007GroupViewModel();
        IOfficeIntegrationOfficeViewModel CreateOffice2007OfficeGroupViewModel();
        IOfficeIntegrationOfficeControlViewModel CreateOffice2007OfficeControlViewModel();
        IOffice2007DynamicMenuViewModel CreateOffice2007DynamicMenuViewModel();
        IOffice2007GalleryViewModel CreateOffice2007GalleryViewModel();
        IOffice2007MenuViewModel CreateOffice2007MenuViewModel();
        IOffice2007ButtonViewModel CreateOffice2007ButtonViewModel();
        /// <summary>
        /// This is the only member that takes arguments: the command container to present, the view
        /// model it works with, and the tree-navigation settings passed along with them.
        /// </summary>
        IOfficeIntegrationCommandContainerPresenter CreateOffice2007CommandContainerPresenter(IOfficeIntegrationCommandContainer officeIntegrationCommandContainer, IOfficeIntegrationViewModel officeIntegrationViewModel, Melrotra.Solution.ITreeNavigatedViewModelSettings viewModelSettings);
    }
}
