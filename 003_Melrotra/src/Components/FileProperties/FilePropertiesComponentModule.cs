/*
 * Registers the file properties component: a singleton named Component tied to the event broker,
 * its view and presenter, the view models, the factory that creates them, and the settings entry.
 * FilePropertiesPresenter receives the singleton IFilePropertiesViewModel. On Show, it clears that
 * view model and refills it with group and property view models drawn from the transient bindings
 * through FilePropertiesFactory.
 */
using Ninject.Activation;
using Ninject.Modules;
using Melrotra.Common;
using Melrotra.Solution;

namespace Melrotra.Components.FileProperties
{
    /// <summary>
    /// The component module for the file properties.
    /// </summary>
    public class FilePropertiesComponentModule : NinjectModule
    {
        #region Constants

        /// <summary>
        /// The module's name.
        /// </summary>
        public const string ModuleName = "fileproperties";

        #endregion

        #region NinjectModule Members

        /// <summary>
        /// Initializes the module.
        /// </summary>
        public override void Load()
        {
            #region Bindings

            Bind<IComponent>()
                .To<Component>()
                .InSingletonScope()
                .Named(ModuleName)
                .OnActivation(EventBrokerRegistrar.RegisterOnEventBrokerSynchronized)
                .OnDeactivation(EventBrokerRegistrar.UnregisterFromEventBroker);
            Bind<IComponentView>()
                .To<FilePropertiesView>()
                .WhenAnyAncestorNamed(ModuleName)
                .InSingletonScope();
            // Singleton scope with no ancestor condition means every consumer in the kernel shares
            // this one view model, so the presenter's refill in Show is visible to every other
            // holder.
            Bind<IFilePropertiesViewModel>()
                .To<FilePropertiesViewModel>()
                .InSingletonScope();
            // Transient scope makes each CreateFilePropertyGroupViewModel call return a separate
            // group; a singleton here would make every group the same object.
            Bind<IFilePropertyGroupViewModel>()
                .To<FilePropertyGroupViewModel>()
                .InTransientScope();     
            Bind<IFilePropertyViewModel>()
                .To<FilePropertyViewModel>()
                .InTransientScope();      
            // Transient presenter: each resolution builds a new one, but all of them fill the same
            // singleton view model.
            Bind<IComponentPresenter>()
                .To<FilePropertiesPresenter>()
                .WhenAnyAncestorNamed(ModuleName)
                .InTransientScope();
            Bind<IFilePropertiesFactory>()
                .To<FilePropertiesFactory>()
                .InTransientScope();
            // ToMethod defers CreateSetting until the first resolution, and singleton scope then
            // reuses that result.
            Bind<IComponentSetting>()
                .ToMethod(CreateSetting)
                .WhenAnyAncestorNamed(ModuleName)
                .InSingletonScope();
            #endregion
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Creates the setting for the file properties.
        /// </summary>
        /// <param name="activationContext">The activation context.</param>
        /// <returns>The component and settings integration.</returns>
        private static IComponentSetting CreateSetting(IContext activationContext)
        {
            return new ComponentSetting(ModuleName, "<translate qualifiedKey=\"FilePropertiesComponentModule.FileProperties\" key=\"FileProperties\" default=\"File properties\" />", SortBy.Position, @"/melrotra.Solution;component/Components/FileProperties/Images/fileproperties");
        }

        #endregion
    }
}
