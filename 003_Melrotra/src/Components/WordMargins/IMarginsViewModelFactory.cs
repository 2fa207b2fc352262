/*
 * Creates layout-set and page-setup view models and the presenter that links a layout set to its
 * view model.
 */
using Melrotra.WordMasterTemplate.WordMargins;

namespace Melrotra.Components.WordMargins
{
    public interface IMarginsViewModelFactory
    {
        ILayoutSetViewModel CreateLayoutSetViewModel();
        IPageSetupViewModel CreatePageSetupViewModel();
        IPageSetupContainerPresenter CreatePageSetupCollectionPresenter(ILayoutSet layoutSet, ILayoutSetViewModel layoutSetViewModel);
    }
}
