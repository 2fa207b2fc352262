namespace Melrotra.Components.WizardSteps
{
    using Melrotra.Common;
    using Melrotra.Localization;
    using Ninject.Activation;
    using Ninject.Modules;

    /// <summary>
    /// The wizard steps component of a PowerPoint master template. The wizard steps it edits, with
    /// their loader and saver, come with the package's WizardStepsModule.
    /// </summary>
    public class WizardStepsComponentModule : NinjectModule
    {
        public const string ModuleName = "wizardsteps";

        public override void Load()
        {
            this.Bind<IComponent>().To<Component>().InSingletonScope().Named(ModuleName)
                .OnActivation(EventBrokerRegistrar.RegisterOnEventBrokerSynchronized)
                .OnDeactivation(EventBrokerRegistrar.UnregisterFromEventBroker);
            this.Bind<IComponentView>().To<WizardStepsView>().WhenAnyAncestorNamed(ModuleName).InSingletonScope();
            this.Bind<IComponentSetting>().ToMethod(CreateSetting).WhenAnyAncestorNamed(ModuleName).InSingletonScope();
            this.Bind<IComponentPresenter>().To<WizardStepsPresenter>().WhenAnyAncestorNamed(ModuleName).InSingletonScope();

            // Shared by the presenter and the view.
            this.Bind<IWizardStepsViewModel>().To<WizardStepsViewModel>().InSingletonScope();
        }

        private static IComponentSetting CreateSetting(IContext activationContext)
        {
            return new ComponentSetting(ModuleName, MultisegmentStringResolver.CreateText("Components.WizardSteps", "Wizard steps"), SortBy.None, "/melrotra.Solution;component/Components/WizardSteps/Images/wizardsteps");
        }
    }
}
