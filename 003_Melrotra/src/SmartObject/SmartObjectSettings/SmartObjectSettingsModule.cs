/*
 * Registers the settings as one shared instance, so the loader and saver, which are created fresh
 * each time, both read and write the same label.
 */
using Ninject.Modules;

namespace Melrotra.SmartObject.SmartObjectSettings
{
    public class SmartObjectSettingsModule : NinjectModule
    {
        #region Public Methods and Operators

        public override void Load()
        {
            this.Kernel.Bind<ISmartObjectSettings>().To<SmartObjectSettings>().InSingletonScope();
            this.Kernel.Bind<ISmartObjectSettingsLoader>().To<SmartObjectSettingsLoader>().InTransientScope();
            this.Kernel.Bind<ISmartObjectSettingsSaver>().To<SmartObjectSettingsSaver>().InTransientScope();
        }

        #endregion
    }
}
