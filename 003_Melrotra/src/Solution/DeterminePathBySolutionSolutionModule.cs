/*
 * Extends the base solution bindings with path location providers. After base.Load has registered
 * everything else, each request for IPathLocationProvider resolves a fresh factory and returns the
 * provider that factory builds.
 */
using Ninject;
using Ninject.Activation;
using Melrotra.Common;

namespace Melrotra.Solution
{
    public class DeterminePathBySolutionSolutionModule : SolutionModule
    {
        public override void Load()
        {
            base.Load();

            Bind<IPathLocationProviderFactory>().To<PathLocationProviderFactory>().InTransientScope();
            Bind<IPathLocationProvider>().ToMethod(GetPathLocationProvider).InTransientScope();
        }

        private IPathLocationProvider GetPathLocationProvider(IContext context)
        {
            IPathLocationProviderFactory pathLocationProviderFactory = Kernel.Get<IPathLocationProviderFactory>();

            return pathLocationProviderFactory.GetPathLocationProvider();
        }
    }
}
