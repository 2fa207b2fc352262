namespace Melrotra.Components.PaperConfiguration
{
    using Melrotra.Common;
    using Melrotra.Localization;
    using Ninject.Activation;
    using Ninject.Modules;

    /// <summary>
    /// The paper configuration component of a Word master template. The configuration it edits,
    /// with its loader and saver, comes with the package's PaperModule.
    /// </summary>
    public class PaperConfigurationComponentModule : NinjectModule
    {
        public const string ModuleName = "paperconfiguration";

        public override void Load()
        {
            this.Bind<IComponent>().To<Component>().InSingletonScope().Named(ModuleName)
                .OnActivation(EventBrokerRegistrar.RegisterOnEventBrokerSynchronized)
                .OnDeactivation(EventBrokerRegistrar.UnregisterFromEventBroker);
            this.Bind<IComponentView>().To<PaperConfigurationView>().WhenAnyAncestorNamed(ModuleName).InSingletonScope();
            this.Bind<IComponentSetting>().ToMethod(CreateSetting).WhenAnyAncestorNamed(ModuleName).InSingletonScope();
            this.Bind<IComponentPresenter>().To<PaperConfigurationPresenter>().WhenAnyAncestorNamed(ModuleName).InSingletonScope();

            // The root is shared by the presenter and the view; the nodes and their presenters are
            // made anew by the factory on each Show.
            this.Bind<IPaperConfigurationViewModel>().To<PaperConfigurationViewModel>().InSingletonScope();
            this.Bind<IPaperSettingViewModel>().To<PaperSettingViewModel>().InTransientScope();
            this.Bind<IOutputProfileViewModel>().To<OutputProfileViewModel>().InTransientScope();
            this.Bind<IOutputSettingViewModel>().To<OutputSettingViewModel>().InTransientScope();
            this.Bind<IOutputProfilePresenter>().To<OutputProfilePresenter>().InTransientScope();
            this.Bind<IOutputSettingPresenter>().To<OutputSettingPresenter>().InTransientScope();
            this.Bind<IPaperConfigurationViewModelFactory>().To<PaperConfigurationViewModelFactory>().InTransientScope();
        }

        private static IComponentSetting CreateSetting(IContext activationContext)
        {
            return new ComponentSetting(ModuleName, MultisegmentStringResolver.CreateText("Components.PaperConfiguration", "Paper"), SortBy.None, "/melrotra.Solution;component/Components/PaperConfiguration/Images/paper");
        }
    }
}
