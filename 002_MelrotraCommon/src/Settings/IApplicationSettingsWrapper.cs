namespace Melrotra.Common.Settings
{
    /// <summary>
    ///   The settings the application keeps between its runs.
    /// </summary>
    public interface IApplicationSettingsWrapper
    {
        string GetWindowSettings();

        void SetWindowSettings(string windowSettings);
    }
}
