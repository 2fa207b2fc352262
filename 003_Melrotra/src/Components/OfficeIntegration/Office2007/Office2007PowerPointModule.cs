using Ninject;
using Ninject.Activation;
using Ninject.Extensions.Factory;
using Melrotra.Common;
using Melrotra.Solution;
using Melrotra.Solution.OfficeIntegrationContainer;
using Melrotra.Solution.OfficeIntegrationContainer.Office2007;

namespace Melrotra.Components.OfficeIntegration.Office2007
{
    public class Office2007PowerPointModule : Office2007ProductModule<Office2007PowerPointPresenter>
    {
        /// <summary>
        /// This single name serves as the module Name, the ancestor condition for the ribbon
        /// provider, and the binding name of the ribbon saver.
        /// </summary>
        private const string presenterName = "office2007powerpointribbon";

        public Office2007PowerPointModule()
            : base(presenterName, "<translate>PowerPoint</translate>", "/melrotra.Solution;component/Components/OfficeIntegration/Office2010/Images/powerpoint", SortBy.Increasing)
        {
        }

        public override void Load()
        {
            base.Load();

            // The ribbon provider resolves only inside this module's component chain, and the
            // event broker registration follows it through activation and deactivation.
            Bind<IRibbonProvider>().To<Office2007PowerPointRibbonProvider>().WhenAnyAncestorNamed(Name).InSingletonScope().OnActivation(EventBrokerRegistrar.RegisterOnEventBrokerSynchronized).OnDeactivation(EventBrokerRegistrar.UnregisterFromEventBroker);
            // On its first activation, the singleton saver registers itself as a solution content
            // saver through RegisterRibbonSaver.
            Bind<IOfficeRibbonAndToolbarSaver>().To<OfficeRibbonAndToolbarSaver>().InSingletonScope().Named(presenterName).OnActivation(RegisterRibbonSaver);
            Kernel.Load(new Office2007PowerPointRibbonModule());
        }

        /// <summary>
        /// Runs when the component is activated. It resolves these services by the module name, and
        /// the results are discarded.
        /// </summary>
        protected override void CreateComponentDependencies(IContext context, IComponent component)
        {
            context.Kernel.Get<IOfficeIntegrationValidator>(Name);
            context.Kernel.Get<IOffice2007PowerPointLoader>();

            // Resolving the named saver here activates it, and that triggers its registration in
            // RegisterRibbonSaver.
            context.Kernel.Get<IOfficeRibbonAndToolbarSaver>(Name);
            context.Kernel.Get<IOfficeIntegrationSaver>(Name);
        }

        private static void RegisterRibbonSaver(IContext context, ISolutionContentSaver saver)
        {
            context.Kernel.Get<ISolutionContentStorageRegistrar>().RegisterSolutionContentSaver(new SolutionContentSaverDescriptor
                {
                    Saver = saver, 
                    Text = "<translate>ExportingOfficePowerPointRibbon</translate>",
                    ImageSource = "/melrotra.Solution;component/Components/OfficeIntegration/Office2010/Images/powerpoint_default_32.png"
                });
        }
    }
}
