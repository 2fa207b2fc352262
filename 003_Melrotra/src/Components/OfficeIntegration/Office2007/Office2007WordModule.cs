using Ninject;
using Ninject.Activation;
using Melrotra.Common;
using Melrotra.Solution;
using Melrotra.Solution.OfficeIntegrationContainer;
using Melrotra.Solution.OfficeIntegrationContainer.Office2007;

namespace Melrotra.Components.OfficeIntegration.Office2007
{
    /// <summary>
    /// Word ribbon module, the counterpart of the PowerPoint one: the presenter name is the Word
    /// ribbon's product name, which scopes every binding and names the saver.
    /// </summary>
    public class Office2007WordModule : Office2007ProductModule<Office2007WordPresenter>
    {
        private const string presenterName = Office2007WordSolutionModule.OfficeIntegrationWord2007;

        public Office2007WordModule()
            : base(presenterName, "<translate>Word</translate>", "/melrotra.Solution;component/Components/OfficeIntegration/Office2010/Images/word", SortBy.Increasing)
        {
        }

        public override void Load()
        {
            base.Load();

            Bind<IRibbonProvider>().To<Office2007WordRibbonProvider>().WhenAnyAncestorNamed(Name).InSingletonScope().OnActivation(EventBrokerRegistrar.RegisterOnEventBrokerSynchronized).OnDeactivation(EventBrokerRegistrar.UnregisterFromEventBroker);
            Bind<IOfficeRibbonAndToolbarSaver>().To<OfficeRibbonAndToolbarSaver>().InSingletonScope().Named(presenterName).OnActivation(RegisterRibbonSaver);
            Kernel.Load(new Office2007WordRibbonModule());
        }

        /// <summary>
        /// Resolves the validator, loader and savers when the component activates, so they take
        /// part in loading and saving the solution.
        /// </summary>
        protected override void CreateComponentDependencies(IContext context, IComponent component)
        {
            context.Kernel.Get<IOfficeIntegrationValidator>(Name);
            context.Kernel.Get<IOffice2007WordLoader>();

            context.Kernel.Get<IOfficeRibbonAndToolbarSaver>(Name);
            context.Kernel.Get<IOfficeIntegrationSaver>(Name);
        }

        private static void RegisterRibbonSaver(IContext context, ISolutionContentSaver saver)
        {
            context.Kernel.Get<ISolutionContentStorageRegistrar>().RegisterSolutionContentSaver(new SolutionContentSaverDescriptor
                {
                    Saver = saver,
                    Text = "<translate>ExportingOfficeWordRibbon</translate>",
                    ImageSource = "/melrotra.Solution;component/Components/OfficeIntegration/Office2010/Images/word_default_32.png"
                });
        }
    }
}
