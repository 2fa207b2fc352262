/*
 * Registers the picture configuration types with Ninject. The configuration is a singleton, so the
 * loader, the saver and any other consumer share one picture list; the loaders, savers and factory
 * are created anew for each request.
 */
namespace Melrotra.Solution.WordMasterTemplate.Pictures
{
  using Ninject.Modules;

  public class PicturesModule : NinjectModule
  {
    public override void Load()
    {
      this.Bind<IPictureConfiguration>().To<PictureConfiguration>().InSingletonScope();
      this.Bind<IPictureConfigurationFactory>().To<PictureConfigurationFactory>().InTransientScope();
      this.Bind<IPictureConfigurationLoader>().To<PictureConfigurationLoader>().InTransientScope();
      this.Bind<IOutputProfileSpecificLoader>().To<OutputProfileSpecificLoader>().InTransientScope();
      this.Bind<IPictureConfigurationSaver>().To<PictureConfigurationSaver>().InTransientScope();
      this.Bind<IOutputProfileSpecificSaver>().To<OutputProfileSpecificSaver>().InTransientScope();
    }
  }
}
