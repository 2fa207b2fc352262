/*
 * Registers the content chooser's Ninject bindings. Item view models, containers, the chooser, the
 * provider, the dialog presenter and the factory are transient, so each request yields a new
 * instance. The dialog view, the dialog view model and the three commands use call scope from the
 * NamedScope extension. Within one root resolution they are shared, so every object in that graph
 * that depends on one of them receives the same instance.
 */
using Melrotra.CustomDialog.ContentChooser.ContentChooserTarget;
using Ninject.Modules;
using Ninject.Extensions.NamedScope;
using RemoveContentCommand = Melrotra.CustomDialog.ContentChooser.ContentChooserTarget.RemoveContentCommand;

namespace Melrotra.CustomDialog.ContentChooser
{
    public class ContentChooserModule : NinjectModule
    {
        public override void Load()
        {
            this.Bind<IContentChooserItemViewModel>().To<ContentChooserItemViewModel>().InTransientScope();
            this.Bind<IPreviewableContentChooserItemViewModel>().To<PreviewableContentChooserItemViewModel>().InTransientScope();
            this.Bind<IContentChooser>().To<ContentChooser>().InTransientScope();
            this.Bind<IContentChooserProvider>().To<ContentChooserProvider>().InTransientScope();
            this.Bind<IContentChooserDialogPresenter>().To<ContentChooserDialogPresenter>().InTransientScope();
            // Call scope here keeps one view and one view model per resolved dialog, instead of
            // one per dependent.
            this.Bind<IContentChooserDialogView>().To<ContentChooserDialogView>().InCallScope();
            this.Bind<IContentChooserDialogViewModel>().To<ContentChooserDialogViewModel>().InCallScope();
            this.Bind<IContentContainer>().To<ContentContainer>().InTransientScope();
            this.Bind<IUseContentCommand>().To<UseContentCommand>().InCallScope();
            this.Bind<IRemoveContentCommand>().To<RemoveContentCommand>().InCallScope();
            this.Bind<IPerformClearSearchCommand>().To<PerformClearSearchCommand>().InCallScope();
            this.Bind<IContentChooserFactory>().To<ContentChooserFactory>().InTransientScope();
        }
    }
}
