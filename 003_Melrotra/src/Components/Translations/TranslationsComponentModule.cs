using Ninject;
using Ninject.Activation;
using Ninject.Modules;
using Melrotra.Common;
using Melrotra.Components.Base;
using Melrotra.Components.ClipboardContainer;
using Melrotra.PatternBase;
using Melrotra.Solution.TranslationContainer;

namespace Melrotra.Components.Translations
{
    /// <summary>
    /// Registers the translations component, its grid view, presenter, ribbon and commands with
    /// Ninject. The commands and the view meet on the event broker, where the commands tell which
    /// column and row to focus. Translations are not copied, so copy and paste are disabled, and
    /// with them cut.
    /// </summary>
    public class TranslationsComponentModule : NinjectModule
    {
        public const string ModuleName = "translations";
        public const string AddLanguageCommand = "topic://AddLanguageCommand";
        public const string DeleteLanguageCommand = "topic://DeleteLanguageCommand";
        public const string AddTranslationCommand = "topic://AddTranslationCommand";
        public const string DeleteTranslationCommand = "topic://DeleteTranslationCommand";

        public override void Load()
        {
            Bind<IComponent>().To<Component>().InSingletonScope().Named(ModuleName).OnActivation(CreateDependencies).OnActivation(EventBrokerRegistrar.RegisterOnEventBrokerSynchronized).OnDeactivation(EventBrokerRegistrar.UnregisterFromEventBroker);
            Bind<IComponentView>().To<TranslationsView>().WhenAnyAncestorNamed(ModuleName).InSingletonScope().OnActivation(EventBrokerRegistrar.RegisterOnEventBrokerSynchronized).OnDeactivation(EventBrokerRegistrar.UnregisterFromEventBroker);
            Bind<IComponentPresenter>().To<TranslationsPresenter>().WhenAnyAncestorNamed(ModuleName).InSingletonScope();

            // One shared view model, so the commands, view and presenter all work on the same table.
            Bind<ITranslationsViewModel>().To<TranslationsViewModel>().InSingletonScope();
            Bind<IComponentSetting>().ToMethod(CreateSetting).WhenAnyAncestorNamed(ModuleName).InSingletonScope();
            Bind<IRibbonProvider>().To<TranslationsRibbonProvider>().WhenAnyAncestorNamed(ModuleName).InSingletonScope().OnActivation(EventBrokerRegistrar.RegisterOnEventBrokerSynchronized).OnDeactivation(EventBrokerRegistrar.UnregisterFromEventBroker);

            Bind<IRibbonCommand>().To<AddLanguageCommand>().InSingletonScope().Named(AddLanguageCommand).OnActivation(EventBrokerRegistrar.RegisterOnEventBrokerSynchronized).OnDeactivation(EventBrokerRegistrar.UnregisterFromEventBroker);
            Bind<IRibbonCommand>().To<DeleteLanguageCommand>().InSingletonScope().Named(DeleteLanguageCommand).OnActivation(EventBrokerRegistrar.RegisterOnEventBrokerSynchronized).OnDeactivation(EventBrokerRegistrar.UnregisterFromEventBroker);
            Bind<IRibbonCommand>().To<AddTranslationCommand>().InSingletonScope().Named(AddTranslationCommand).OnActivation(EventBrokerRegistrar.RegisterOnEventBrokerSynchronized).OnDeactivation(EventBrokerRegistrar.UnregisterFromEventBroker);
            Bind<IRibbonCommand>().To<DeleteTranslationCommand>().InSingletonScope().Named(DeleteTranslationCommand).OnActivation(EventBrokerRegistrar.RegisterOnEventBrokerSynchronized).OnDeactivation(EventBrokerRegistrar.UnregisterFromEventBroker);

            Bind<IClipboardInteractor>().To<ClipboardInteractor>().WhenAnyAncestorNamed(ModuleName).InTransientScope();
            Bind<ICopyCommand>().To<DisabledCopyCommand>().WhenAnyAncestorNamed(ModuleName).InTransientScope();
            Bind<ICutCommand>().To<TranslationsCutCommand>().WhenAnyAncestorNamed(ModuleName).InTransientScope();
            Bind<IPasteCommand>().To<DisabledPasteCommand>().WhenAnyAncestorNamed(ModuleName).InTransientScope();
        }

        private static IComponentSetting CreateSetting(IContext activationContext)
        {
            return new ComponentSetting(ModuleName, "<translate qualifiedKey=\"Components.Translations\" key=\"Translations\" default=\"Translations\" />", SortBy.AddOrder, "/melrotra.Solution;component/Components/Translations/Images/book_blue_open2");
        }

        /// <summary>
        /// The loader and saver join the solution handler when first resolved, so they are made
        /// before the component shows what they load.
        /// </summary>
        private static void CreateDependencies(IContext context, IComponent component)
        {
            context.Kernel.Get<ITranslationsLoader>();
            context.Kernel.Get<ITranslationsSaver>();
        }
    }
}
