/*
 * Creates the picture-configuration view models and the presenters that link each picture-level
 * model object to its view model.
 */
using Melrotra.PatternBase;
using Melrotra.Solution.WordMasterTemplate.Pictures;

namespace Melrotra.Components.PictureConfiguration
{
    public interface IPictureConfigurationViewModelFactory
    {
        IPictureSetViewModel CreatePictureViewModel();

        IPageSetupSpecificViewModel CreatePageSetupSpecificViewModel();
        /// <summary>
        /// Presenters go one level down the tree: a picture with its set view model, then a page
        /// setup with its view model.
        /// </summary>
        IPresenter CreatePageSetupSpecificContainerPresenter(IPicture picture, IPictureSetViewModel pictureSetViewModel);
        IPresenter CreateOutputProfileSpecificContainerPresenter(IPageSetupSpecific pageSetupSpecific, IPageSetupSpecificViewModel pageSetupSpecificViewModel);
        IOutputProfileSpecificViewModel CreateOutputProfileSpecificViewModel();
    }
}
