/*
 * Registers the services that the 2007 ribbon editors resolve, plus one push/pull strategy for
 * each element kind. Each strategy is bound to both IPushStrategy and IPullStrategy and tagged
 * with two metadata entries, under PushPullStrategyFactory's keys: the short type name of the
 * command class and of its view-model class. Every binding is transient, so each resolution
 * creates a new instance.
 */
using Ninject.Modules;
using Melrotra.Solution.OfficeIntegrationContainer.Office2007;

namespace Melrotra.Components.OfficeIntegration.Office2007
{
    /// <summary>
    /// What the 2007 ribbon editors of every product share: the factories, the container presenter
    /// and the push and pull strategies, each found by the type names of the command and the tree
    /// node it moves between.
    /// </summary>
    public class Office2007EditingModule : NinjectModule
    {
        public override void Load()
        {
            Bind<IOffice2007ViewModelFactory>().To<Office2007ViewModelFactory>().InTransientScope();
            Bind<IOffice2007ElementDescriptorFactory>().To<Office2007ElementDescriptorFactory>().InTransientScope();
            Bind<IPushPullStrategyFactory>().To<PushPullStrategyFactory>().InTransientScope();
            Bind<IOfficeIntegrationCommandContainerPresenter>().To<OfficeIntegrationCommandContainerPresenter>().InTransientScope();

            // Seven kinds are bound here: custom and built-in groups, built-in controls, menus,
            // dynamic menus, buttons and galleries. No tab strategy is bound in this module.
            BindStrategy<Office2007GroupStrategy, Office2007Group, Office2007GroupViewModel>();
            BindStrategy<Office2007OfficeGroupStrategy, Office2007OfficeGroup, Office2007OfficeGroupViewModel>();
            BindStrategy<Office2007OfficeControlStrategy, Office2007OfficeControl, Office2007OfficeControlViewModel>();
            BindStrategy<Office2007MenuStrategy, Office2007Menu, Office2007MenuViewModel>();
            BindStrategy<Office2007DynamicMenuStrategy, Office2007DynamicMenu, Office2007DynamicMenuViewModel>();
            BindStrategy<Office2007ButtonStrategy, Office2007Button, Office2007ButtonViewModel>();
            BindStrategy<Office2007GalleryStrategy, Office2007Gallery, Office2007GalleryViewModel>();
        }

        /// <summary>
        /// The constraint makes the compiler reject a strategy that implements only one of the two
        /// interfaces.
        /// </summary>
        private void BindStrategy<TStrategy, TCommand, TViewModel>() where TStrategy : IPushStrategy, IPullStrategy
        {
            // The metadata holds typeof(...).Name without the namespace. Renaming either class
            // changes the value, and two types with the same short name in different namespaces
            // would give equal values.
            Bind<IPushStrategy, IPullStrategy>().To<TStrategy>().InTransientScope()
                .WithMetadata(PushPullStrategyFactory.CommandNameKey, typeof(TCommand).Name)
                .WithMetadata(PushPullStrategyFactory.ViewModelNameKey, typeof(TViewModel).Name);
        }
    }
}
