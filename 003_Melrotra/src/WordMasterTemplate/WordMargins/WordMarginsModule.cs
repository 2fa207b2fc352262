/*
 * Registers the margin services. The configuration is a singleton, so ConfigurationSaver writes
 * out the same instance that every other consumer in the kernel sees, while loaders, savers and
 * the factory are created anew for each request.
 */
using Ninject.Modules;

namespace Melrotra.WordMasterTemplate.WordMargins
{
	public class WordMarginsModule : NinjectModule
	{
		public override void Load()
		{
			this.Bind<IConfiguration>().To<Configuration>().InSingletonScope();
			this.Bind<IConfigurationLoader>().To<ConfigurationLoader>().InTransientScope();
			this.Bind<IConfigurationSaver>().To<ConfigurationSaver>().InTransientScope();
			this.Bind<IConfigurationFactory>().To<ConfigurationFactory>().InTransientScope();
			this.Bind<IPageSetupLoader>().To<PageSetupLoader>().InTransientScope();
			this.Bind<IPageSetupSaver>().To<PageSetupSaver>().InTransientScope();
		}
	}
}
