/*
 * Binds the preview presenter as transient, and the preview view and view model in call scope. The
 * view and view model are registered on the event broker, synchronized, when activated, and
 * unregistered when deactivated, so their topics are wired only while they live.
 */
using Ninject.Extensions.NamedScope;
using Ninject.Modules;
using Melrotra.Common;

namespace Melrotra.CustomDialog.ContentChooser.ContentChooserPreview
{
    public class ContentChooserPreviewModule : NinjectModule
    {
        /// <summary>
        /// The view model's EventPublication attribute uses the same literal string, not this
        /// constant, so the two values must stay equal.
        /// </summary>
        public const string PreviewChangedTopicName = "PreviewChangedTopicName";

        public override void Load()
        {
            this.Bind<IContentChooserPreviewPresenter>().To<ContentChooserPreviewPresenter>().InTransientScope();
            this.Bind<IContentChooserPreviewView>().To<ContentChooserPreviewView>().InCallScope().OnActivation(EventBrokerRegistrar.RegisterOnEventBrokerSynchronized).OnDeactivation(EventBrokerRegistrar.UnregisterFromEventBroker);
            this.Bind<IContentChooserPreviewViewModel>().To<ContentChooserPreviewViewModel>().InCallScope().OnActivation(EventBrokerRegistrar.RegisterOnEventBrokerSynchronized).OnDeactivation(EventBrokerRegistrar.UnregisterFromEventBroker);
        }
    }
}
