using Ninject.Extensions.NamedScope;
using Ninject.Modules;
using Melrotra.Common;
using Melrotra.Common.Settings;
using Melrotra.CustomDialog.ItemBrowser;
using Melrotra.CustomDialog.PasswordInput;
using Melrotra.CustomDialog.StatusDialog;

namespace Melrotra.CustomDialog
{
    /// <summary>
    /// Binds the dialog hosts and the dialogs built on them. A host's view, view model and
    /// presenter share the view model within one resolution; windows are made anew for each
    /// resolution, since a closed window cannot be shown again.
    /// </summary>
    public class CustomDialogModule : NinjectModule
    {
        public override void Load()
        {
            this.Bind<IBrandedDialogPresenter>().To<BrandedDialogPresenter>().InTransientScope();
            this.Bind<IBrandedDialogView>().To<BrandedDialogView>().InTransientScope();
            this.Bind<IBrandedDialogViewModel>().To<BrandedDialogViewModel>().InCallScope();

            this.Bind<IOkCancelDialogPresenter>().To<OkCancelDialogPresenter>().InTransientScope();
            this.Bind<IOkCancelDialogView>().To<OkCancelDialogView>().InTransientScope();
            this.Bind<IOkCancelDialogViewModel>().To<OkCancelDialogViewModel>().InCallScope();

            // The simple dialog subscribes to the default action its hosted controls publish.
            this.Bind<ISimpleDialogPresenter>().To<SimpleDialogPresenter>().InTransientScope();
            this.Bind<ISimpleDialogView>().To<SimpleDialogView>().InCallScope()
                .OnActivation(EventBrokerRegistrar.RegisterOnEventBrokerSynchronized)
                .OnDeactivation(EventBrokerRegistrar.UnregisterFromEventBroker);
            this.Bind<ISimpleDialogViewModel>().To<SimpleDialogViewModel>().InCallScope();

            this.Bind<IWindowSettingsHandler>().To<WindowSettingsHandler>().InTransientScope();
            this.Bind<IApplicationSettingsWrapper>().To<ApplicationSettingsWrapper>().InSingletonScope();

            this.Bind<IItemBrowserDialogPresenter>().To<ItemBrowserDialogPresenter>().InTransientScope();
            this.Bind<IItemBrowserDialogView>().To<ItemBrowserDialogView>().InTransientScope()
                .OnActivation(EventBrokerRegistrar.RegisterOnEventBrokerSynchronized)
                .OnDeactivation(EventBrokerRegistrar.UnregisterFromEventBroker);
            this.Bind<IItemBrowserDialogViewModel>().To<ItemBrowserDialogViewModel>().InTransientScope();

            this.Bind<IPasswordInputProvider>().To<PasswordInputProvider>().InTransientScope();
            this.Bind<IPasswordInput>().To<PasswordInput.PasswordInput>().InTransientScope();
            this.Bind<IPasswordInputPresenter>().To<PasswordInputPresenter>().InTransientScope();
            this.Bind<IPasswordInputView>().To<PasswordInputView>().InTransientScope();
            this.Bind<IPasswordInputViewModel>().To<PasswordInputViewModel>().InCallScope();

            // One view model, so the window that ShowDialog opens shows the values its callers set.
            this.Bind<IStatusDialogViewModel>().To<StatusDialogViewModel>().InSingletonScope();
            this.Bind<IStatusDialogView>().To<StatusDialogView>().InTransientScope();
        }
    }
}
