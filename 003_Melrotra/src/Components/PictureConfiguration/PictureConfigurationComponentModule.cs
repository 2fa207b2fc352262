using Ninject.Activation;
using Ninject.Modules;
using Melrotra.Common;
using Melrotra.Components.Base;
using Melrotra.Components.ClipboardContainer;
using Melrotra.Components.EmptyWorkspaceModule;
using Melrotra.Localization;
using Melrotra.PatternBase;

namespace Melrotra.Components.PictureConfiguration
{
    /// <summary>
    /// The pictures component of a Word master template: its tree, ribbon and clipboard commands.
    /// The picture configuration it edits, with its loader and saver, comes with the package's
    /// PicturesModule.
    /// </summary>
    public class PictureConfigurationComponentModule : NinjectModule
    {
        public const string ModuleName = "pictureconfiguration";

        /// <summary>
        /// The name PictureConfigurationCutCommand takes its delete command by.
        /// </summary>
        public const string DeleteItemCommand = "DeletePictureConfigurationItemCommand";

        public override void Load()
        {
            Bind<IComponent>().To<Component>().InSingletonScope().Named(ModuleName).OnActivation(EventBrokerRegistrar.RegisterOnEventBrokerSynchronized).OnDeactivation(EventBrokerRegistrar.UnregisterFromEventBroker);
            Bind<IComponentView>().To<PictureConfigurationView>().WhenAnyAncestorNamed(ModuleName).InSingletonScope();
            Bind<IComponentSetting>().ToMethod(CreateSetting).WhenAnyAncestorNamed(ModuleName).InSingletonScope();
            Bind<IComponentPresenter>().To<PictureConfigurationPresenter>().WhenAnyAncestorNamed(ModuleName).InSingletonScope();
            Bind<IRibbonProvider>().To<PictureConfigurationRibbonProvider>().WhenAnyAncestorNamed(ModuleName).InSingletonScope().OnActivation(EventBrokerRegistrar.RegisterOnEventBrokerSynchronized).OnDeactivation(EventBrokerRegistrar.UnregisterFromEventBroker);

            // One shared root, so the commands, view and presenter all work on the same tree.
            Bind<IPictureConfigurationViewModel>().To<PictureConfigurationViewModel>().InSingletonScope();
            Bind<IPictureConfigurationViewModelFactory>().To<PictureConfigurationViewModelFactory>().InTransientScope();

            Bind<IRibbonCommand>().To<DeletePictureConfigurationItemCommand>().InTransientScope().Named(DeleteItemCommand);

            // The ribbon's cut, copy and paste buttons hand on to the tree view's clipboard command
            // bindings, as the solution's root binds them; a package has no root.
            Bind<IRibbonCommand>().To<CutCommand>().WhenAnyAncestorNamed(ModuleName).Named(RootModule.CutCommand);
            Bind<IRibbonCommand>().To<CopyCommand>().WhenAnyAncestorNamed(ModuleName).Named(RootModule.CopyCommand);
            Bind<IRibbonCommand>().To<PasteCommand>().WhenAnyAncestorNamed(ModuleName).Named(RootModule.PasteCommand);
            Bind<IClipboardInteractor>().To<ClipboardInteractor>().WhenAnyAncestorNamed(ModuleName).InTransientScope();
            Bind<ICopyCommand>().To<PictureConfigurationCopyCommand>().WhenAnyAncestorNamed(ModuleName).InTransientScope();
            Bind<ICutCommand>().To<PictureConfigurationCutCommand>().WhenAnyAncestorNamed(ModuleName).InTransientScope();
            Bind<IPasteCommand>().To<PictureConfigurationPasteCommand>().WhenAnyAncestorNamed(ModuleName).InTransientScope();
        }

        private static IComponentSetting CreateSetting(IContext activationContext)
        {
            return new ComponentSetting(ModuleName, MultisegmentStringResolver.CreateText("Components.PictureConfiguration", "Pictures"), SortBy.None, "/melrotra.Solution;component/Components/PictureConfiguration/Images/pictures");
        }
    }
}
