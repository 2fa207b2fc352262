/*
 * Presenter for output settings, set up from one output profile and that profile's view model.
 */
using Melrotra.PatternBase;
using Melrotra.WordMasterTemplate.PaperSettings;

namespace Melrotra.Components.PaperConfiguration
{
    public interface IOutputSettingPresenter : IPresenter
    {
        void Initialize(IOutputProfile outputProfile, IOutputProfileViewModel outputProfileViewModel);
    }
}
