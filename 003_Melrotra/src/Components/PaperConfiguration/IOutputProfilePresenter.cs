/*
 * Presenter for output profiles, set up from one paper setting and the view model that shows it.
 */
using Melrotra.PatternBase;
using Melrotra.WordMasterTemplate.PaperSettings;

namespace Melrotra.Components.PaperConfiguration
{
    public interface IOutputProfilePresenter : IPresenter
    {
        void Initialize(IPaperSetting paperSetting, IPaperSettingViewModel paperSettingViewModel);
    }
}
