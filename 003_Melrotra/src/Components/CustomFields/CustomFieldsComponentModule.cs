/*
 * Ninject module that wires up the custom fields component. The view, presenter and setting are
 * bound only for requests made under an ancestor named "customfields", while the view model and
 * factory are bound for any request. On activation the component first resolves the master
 * property loader and then registers with the event broker. The presenter also registers on
 * activation, and both unregister on deactivation.
 */
using Melrotra.Common;
using Melrotra.Localization;
using Melrotra.PowerPointMasterTemplate.CustomFieldsContainer;
using Melrotra.Solution.MasterPropertyContainer;
using Ninject;
using Ninject.Modules;

namespace Melrotra.Components.CustomFields
{
    public class CustomFieldsComponentModule : NinjectModule
    { 
        /// <summary>
        /// Binding name of the component; the conditional bindings below match against it.
        /// </summary>
        public const string ModuleName = "customfields";

        public override void Load()
        {
            Bind<IComponent>()
                .To<Component>()
                .InSingletonScope()
                .Named(ModuleName)
                .OnActivation(CreateDependencies)
                .OnActivation(EventBrokerRegistrar.RegisterOnEventBrokerSynchronized)
                .OnDeactivation(EventBrokerRegistrar.UnregisterFromEventBroker);

            // Transient, so each resolution gets a new view, while the singleton view model keeps
            // its state across views.
            Bind<IComponentView>()
                .To<CustomFieldsView>()
                .WhenAnyAncestorNamed(ModuleName)
                .InTransientScope();

            Bind<ICustomFieldsViewModel>()
                .To<CustomFieldsViewModel>()
                .InSingletonScope();
            
            Bind<IComponentPresenter>()
                .To<CustomFieldsPresenter>()
                .WhenAnyAncestorNamed(ModuleName)
                .InSingletonScope()
                .OnActivation(EventBrokerRegistrar.RegisterOnEventBrokerSynchronized)
                .OnDeactivation(EventBrokerRegistrar.UnregisterFromEventBroker);

            Bind<ICustomFieldsComponentFactory>()
                .To<CustomFieldsComponentFactory>()
                .InTransientScope();

            Bind<IComponentSetting>()
                .ToMethod(CreateSetting)
                .WhenAnyAncestorNamed(ModuleName)
                .InSingletonScope();
        }

        private static IComponentSetting CreateSetting(Ninject.Activation.IContext activationContext)
        {
            // The caption is a translate markup string carrying its key and default text, the sort
            // order is SortBy's default value, and the last argument is the image path.
            return new ComponentSetting(ModuleName, "<translate qualifiedKey=\"Components.CustomFields\" key=\"CustomFields\" default=\"Custom fields\" />", default(SortBy), "/melrotra.Solution;component/Components/CustomFields/Images/customfields");
        }

        private static void CreateDependencies(Ninject.Activation.IContext context, IComponent component)
        {
            // Resolved only so the loader gets created when the component activates; the returned
            // instance is discarded.
            context.Kernel.Get<IMasterPropertyLoader>();
        }
    }
}
