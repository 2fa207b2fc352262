/*
 * Registers the content chooser target types with Ninject. The view and its view model are
 * call-scoped, so they are shared within one top-level resolution. The presenter, factory, content
 * containers and the move up and move down commands are new per request.
 */
using Ninject.Extensions.NamedScope;
using Ninject.Modules;

namespace Melrotra.CustomDialog.ContentChooser.ContentChooserTarget
{
    public class ContentChooserTargetModule : NinjectModule
    {
        public override void Load()
        {
            Bind<IContentChooserTargetPresenter>().To<ContentChooserTargetPresenter>().InTransientScope();

            Bind<IContentChooserTargetView>().To<ContentChooserTargetView>().InCallScope();

            Bind<IContentChooserTargetViewModel>().To<ContentChooserTargetViewModel>().InCallScope();

            Bind<IContentChooserTargetFactory>().To<ContentChooserTargetFactory>().InTransientScope();

            Bind<IContentContainerViewModel>().To<ContentContainerViewModel>().InTransientScope();

            Bind<IMoveUpCommand>().To<MoveUpCommand>().InTransientScope();
            Bind<IMoveDownCommand>().To<MoveDownCommand>().InTransientScope();
        }
    }
}
