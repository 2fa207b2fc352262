 /*
  * Registers the smart object handler as one shared instance and its entry, factory and settings
  * types as new per request, so the handler's gallery cache lives as long as the kernel.
  */
 using Ninject.Modules;
using Melrotra.SmartObject.SmartObjectSettings;

namespace Melrotra.Solution.PowerPoint.Controller.SmartObject
{
	public class SmartObjectHandlerModule : NinjectModule
	{
		public override void Load()
		{
			// Singleton:
			this.Bind<ISmartObjectHandler>().To<SmartObjectHandler>().InSingletonScope();

			// Transient:
			this.Bind<ISmartObjectGalleryEntry>().To<SmartObjectGalleryEntry>().InTransientScope();
			this.Bind<ISmartObjectHandlerFactory>().To<SmartObjectHandlerFactory>().InTransientScope();

			this.Bind<ISmartObjectSettings>().To<SmartObjectSettings>().InTransientScope();
			this.Bind<ISmartObjectSettingsLoader>().To<SmartObjectSettingsLoader>().InTransientScope();
		}
	}
}
