/*
 * Ninject registrations for root connectors. The loader, the saver and the list are singletons, so
 * the loader and the saver share one list. When the kernel activates the loader or the saver, it
 * is registered with the solution content storage registrar together with display text and an
 * icon. Named, transient tree-navigation settings loaders and savers for the RootConnectors node
 * are bound and registered the same way.
 */
using Ninject;
using Ninject.Modules;

namespace Melrotra.Solution.RootConnectorContainer
{
  public class RootConnectorModule : NinjectModule
  {
    /// <summary>
    /// Public so that the named settings bindings below can be resolved by this name from outside
    /// the module.
    /// </summary>
    public const string RootConnectorTreeNavigatedViewModelSettingsName = "topic://RootConnectorTreeNavigatedViewModelSettingsName";
    private const string RootConnectorNodeTreeNavigatedViewModelSettingsName = "RootConnectors";
    /// <summary>
    /// Resource path used as the icon for every loader and saver registration in this module.
    /// </summary>
    private const string RootConnectorImageSource = "/melrotra.Solution;component/Components/RootConnector/Images/folder_network_default_32.png";

    /// <summary>
    /// Loads the module into the kernel.
    /// </summary>
    public override void Load()
    {
      // OnActivation runs when the kernel creates the instance. With singleton scope that happens
      // once, so the loader is registered a single time.
      Bind<IRootConnectorLoader>().To<RootConnectorLoader>().InSingletonScope().OnActivation(RegisterLoader);
      Bind<IRootConnectorSaver>().To<RootConnectorSaver>().InSingletonScope().OnActivation(RegisterSaver);
      Bind<IRootConnectors>().To<RootConnectors>().InSingletonScope();
      // No scope is given, so Ninject's default transient scope applies and each resolution
      // creates a new factory.
      Bind<IRootConnectorFactory>().To<RootConnectorFactory>();
      SetTreeNavigatedViewModelSettings(RootConnectorTreeNavigatedViewModelSettingsName, RootConnectorNodeTreeNavigatedViewModelSettingsName);
    }

    private static void RegisterLoader(Ninject.Activation.IContext context, ISolutionContentLoader loader)
    {
      context.Kernel.Get<ISolutionContentStorageRegistrar>().RegisterSolutionContentLoader(new SolutionContentLoaderDescriptor
      {
        Loader = loader,
        Text = "<translate qualifiedKey=\"SolutionContentLoader.LoadingRootConnectors\" key=\"LoadingRootConnectors\" default=\"Loading root connectors\" />",
        ImageSource = RootConnectorImageSource
      });
    }

    private static void RegisterSaver(Ninject.Activation.IContext context, ISolutionContentSaver saver)
    {
      context.Kernel.Get<ISolutionContentStorageRegistrar>().RegisterSolutionContentSaver(new SolutionContentSaverDescriptor
      {
        Saver = saver,
        Text = "<translate qualifiedKey=\"SolutionContentLoader.SavingRootConnectors\" key=\"SavingRootConnectors\" default=\"Saving root connectors\" />",
        ImageSource = RootConnectorImageSource
      });
    }

    /// <summary>
    /// These bindings are transient, so each resolution by this name creates a new instance and
    /// runs the registration callback again. The nodeName constructor argument points both bindings
    /// at the RootConnectors node.
    /// </summary>
    private void SetTreeNavigatedViewModelSettings(string treeNavigatedViewModelSettingsName, string nodeTreeNavigatedViewModelSettingsName)
    {
      Bind<ITreeNavigatedViewModelSettingsLoader>().To<TreeNavigatedViewModelSettingsLoader>().
        InTransientScope().
        Named(treeNavigatedViewModelSettingsName).
        WithConstructorArgument("nodeName", nodeTreeNavigatedViewModelSettingsName).
        OnActivation(RegisterLoader);

      Bind<ITreeNavigatedViewModelSettingsSaver>().To<TreeNavigatedViewModelSettingsSaver>().
        InTransientScope().
        Named(treeNavigatedViewModelSettingsName).
        WithConstructorArgument("nodeName", nodeTreeNavigatedViewModelSettingsName).
        OnActivation(RegisterSaver);
    }
  }
}
