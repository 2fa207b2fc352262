/*
 * Page-setup container presenter with separate show and save steps.
 */
namespace Melrotra.Components.WordMargins
{
    public interface IPageSetupContainerPresenter
    {
        void Show();
        void Save();
    }
}
