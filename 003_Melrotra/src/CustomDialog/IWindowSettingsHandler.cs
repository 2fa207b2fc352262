using System.Windows;

namespace Melrotra.CustomDialog
{
    /// <summary>
    /// Loads and saves a WPF window's settings, keyed by dialog id.
    /// </summary>
    public interface IWindowSettingsHandler
    {
        void LoadWindowSettings(Window window, string dialogId);
        void SaveWindowSettings(Window window, string dialogId);
    }
}
