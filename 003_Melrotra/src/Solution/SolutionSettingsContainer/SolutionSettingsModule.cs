/*
 * Binds the solution settings and their loader, saver and validator as singletons. When the loader
 * and saver are first created, it hooks each into the solution content storage registrar with a
 * progress text and icon.
 */
using Ninject;
using Ninject.Activation;
using Ninject.Modules;

namespace Melrotra.Solution.SolutionSettingsContainer
{
  public class SolutionSettingsModule : NinjectModule
  {
    public override void Load()
    {
        // Singleton scope means the loader registers itself only once, on its first activation.
        this.Bind<ISolutionSettingsLoader>().To<SolutionSettingsLoader>().InSingletonScope().OnActivation(RegisterLoader);
        // As with the loader, registration happens only on the saver's first activation.
        this.Bind<ISolutionSettingsSaver>().To<SolutionSettingsSaver>().InSingletonScope().OnActivation(RegisterSaver);
        this.Bind<ISolutionSettings>().To<SolutionSettings>().InSingletonScope();
        this.Bind<ISolutionSettingsValidator>().To<SolutionSettingsValidator>().InSingletonScope();
    }

    /// <summary>
    /// Fetches the registrar from the kernel at activation time and registers the loader, which
    /// arrives typed as ISolutionContentLoader. The registration carries a translate markup text
    /// and a pack resource image path.
    /// </summary>
    private static void RegisterLoader(IContext context, ISolutionContentLoader loader)
    {
        var solutionContentStorageRegistrar = context.Kernel.Get<ISolutionContentStorageRegistrar>();
        solutionContentStorageRegistrar.RegisterSolutionContentLoader(
          new SolutionContentLoaderDescriptor
          {
            Loader = loader,
            Text = "<translate>LoadingSettings</translate>",
            ImageSource = "/melrotra.Solution;component/Components/SolutionSettings/Images/preferences_default_32.png"
          });
    }

    /// <summary>
    /// Mirrors RegisterLoader for the saver, with the SavingSettings text and the same icon.
    /// </summary>
    private static void RegisterSaver(IContext context, ISolutionContentSaver saver)
    {
        var solutionContentStorageRegistrar = context.Kernel.Get<ISolutionContentStorageRegistrar>();
        solutionContentStorageRegistrar.RegisterSolutionContentSaver(
          new SolutionContentSaverDescriptor
          {
            Saver = saver,
            Text = "<translate>SavingSettings</translate>",
            ImageSource = "/melrotra.Solution;component/Components/SolutionSettings/Images/preferences_default_32.png"
          });
    }
  }
}
