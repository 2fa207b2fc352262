using Ninject;
using Ninject.Activation;
using Ninject.Modules;

namespace Melrotra.Solution.PowerPointContainer
{
    public class PowerPointRibbonModule : NinjectModule
    {
        /// <summary>
        /// The ribbon is a singleton, so what the loader puts in is what the add-in reads; the
        /// loader is one too, so it registers once per kernel.
        /// </summary>
        public override void Load()
        {
            this.Bind<IPowerPointRibbon>().To<PowerPointRibbon>().InSingletonScope();
            this.Bind<IPowerPointRibbonLoader>().To<PowerPointRibbonLoader>().InSingletonScope().OnActivation(RegisterLoader);
        }

        private static void RegisterLoader(IContext context, ISolutionContentLoader loader)
        {
            context.Kernel.Get<ISolutionContentStorageRegistrar>().RegisterSolutionContentLoader(new SolutionContentLoaderDescriptor
            {
                Loader = loader,
                Text = "<translate qualifiedKey=\"SolutionContentLoader.LoadingPowerPointRibbon\" key=\"LoadingPowerPointRibbon\" default=\"Loading PowerPoint ribbon\" />",
                ImageSource = "/melrotra.Solution;component/Components/OfficeIntegration/Office2010/Images/powerpoint_default_32.png"
            });
        }
    }
}
