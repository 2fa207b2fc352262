/*
 * Registers the content chooser source types with Ninject. The presenter and the view are
 * registered on the event broker when activated and unregistered when deactivated, which is how
 * the presenter receives the item-expanded topic declared here. View and view model are
 * call-scoped, while folder view models, the presenter and the factory are created anew for each
 * request.
 */
using Ninject.Extensions.NamedScope;
using Ninject.Modules;
using Melrotra.Common;

namespace Melrotra.CustomDialog.ContentChooser.ContentChooserSource
{
    public class ContentChooserSourceModule : NinjectModule
    {
        /// <summary>
        /// Topic string that the presenter's GetSubfolders subscribes to, so any publisher must use
        /// exactly this value.
        /// </summary>
        public const string ContentChooserSourceItemExpanded = "topic://ContentChooserSource/ItemExpanded";

        public override void Load()
        {
            Bind<IContentChooserSourceFolderViewModel>().To<ContentChooserSourceFolderViewModel>().InTransientScope();

            Bind<IContentChooserSourcePresenter>().To<ContentChooserSourcePresenter>().InTransientScope()
                .OnActivation(EventBrokerRegistrar.RegisterOnEventBrokerSynchronized<ContentChooserSourcePresenter>)
                .OnDeactivation(EventBrokerRegistrar.UnregisterFromEventBroker<ContentChooserSourcePresenter>);

            // With InCallScope, every object resolved within the same top-level Get call receives
            // one shared instance.
            Bind<IContentChooserSourceView>().To<ContentChooserSourceView>().InCallScope()
                .OnActivation(EventBrokerRegistrar.RegisterOnEventBrokerSynchronized<ContentChooserSourceView>)
                .OnDeactivation(EventBrokerRegistrar.UnregisterFromEventBroker<ContentChooserSourceView>);

            Bind<IContentChooserSourceViewModel>().To<ContentChooserSourceViewModel>().InCallScope();

            Bind<IContentChooserSourceFactory>().To<ContentChooserSourceFactory>().InTransientScope();
        }
    }
}
