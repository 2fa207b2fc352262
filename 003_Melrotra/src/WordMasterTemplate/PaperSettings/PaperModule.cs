/*
 * Registers the paper settings types with the Ninject kernel. The loader and the saver receive the
 * same configuration object, so a Load followed by a Save carries the PaperSettings section
 * through one object.
 */
namespace Melrotra.WordMasterTemplate.PaperSettings
{
  using Melrotra.WordMasterTemplate.PaperSettings.VBProvider;
  using Ninject.Modules;

  public class PaperModule : NinjectModule
  {
    public override void Load()
    {
      // The configuration is a singleton so the loader, the saver and the UI share one instance;
      // the helpers are transient.
      this.Bind<IPaperConfiguration>().To<PaperConfiguration>().InSingletonScope();
      // Transient bindings give a new object on each resolve; for example, OutputProfileLoader
      // gets a fresh factory and an IOutputSettingLoader from the bindings here.
      this.Bind<IPaperConfigurationFactory>().To<PaperConfigurationFactory>().InTransientScope();
      this.Bind<IPaperConfigurationLoader>().To<PaperConfigurationLoader>().InTransientScope();
      this.Bind<IPaperConfigurationSaver>().To<PaperConfigurationSaver>().InTransientScope();
      this.Bind<IPaperSettingLoader>().To<PaperSettingLoader>().InTransientScope();
      this.Bind<IPaperSettingSaver>().To<PaperSettingSaver>().InTransientScope();
      this.Bind<IOutputProfileLoader>().To<OutputProfileLoader>().InTransientScope();
      this.Bind<IOutputProfileSaver>().To<OutputProfileSaver>().InTransientScope();
      this.Bind<IOutputSettingLoader>().To<OutputSettingLoader>().InTransientScope();
      this.Bind<IOutputSettingSaver>().To<OutputSettingSaver>().InTransientScope();
      this.Bind<IPaperConfigurationStringLoader>().To<PaperConfigurationStringLoader>().InTransientScope();
    }
  }
}
