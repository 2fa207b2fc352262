using Melrotra.Solution.RootConnectorContainer;
using Ninject;

namespace Melrotra.Solution
{
  public class PrimaryPathOnlySolutionModule : SolutionModule
  {
    /// <summary>
    /// Loads the module into the kernel.
    /// </summary>
    public override void Load()
    {
      // The base bindings load first, then this binding forces the primary path provider for every
      // request.
      base.Load();

      Bind<IPathLocationProvider>().To<PathLocationProviderPrimary>().InTransientScope();
    }
  }
}
