namespace Melrotra.Common.Settings
{
    using System.Configuration;

    /// <summary>
    ///   Keeps the settings in the user's application settings file (user.config) and writes it
    ///   on each change.
    /// </summary>
    public class ApplicationSettingsWrapper : ApplicationSettingsBase, IApplicationSettingsWrapper
    {
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string WindowSettings
        {
            get { return (string)this["WindowSettings"]; }
            set { this["WindowSettings"] = value; }
        }

        public string GetWindowSettings()
        {
            return this.WindowSettings;
        }

        public void SetWindowSettings(string windowSettings)
        {
            this.WindowSettings = windowSettings;
            this.Save();
        }
    }
}
