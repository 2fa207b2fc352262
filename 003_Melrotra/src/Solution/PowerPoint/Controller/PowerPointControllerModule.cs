using Melrotra.Solution.PowerPoint.Controller.Content;
using Melrotra.Solution.PowerPoint.Controller.ContentItems;
using Melrotra.Solution.PowerPoint.Controller.Language;
using Melrotra.Solution.PowerPoint.Controller.Picture;
using Ninject.Modules;

namespace Melrotra.Solution.PowerPoint.Controller
{
    /// <summary>
    /// The handlers through which the add-in works on presentations.
    /// </summary>
    public class PowerPointControllerModule : NinjectModule
    {
        public override void Load()
        {
            this.Bind<IPowerPointControllerFactory>().To<PowerPointControllerFactory>().InTransientScope();
            this.Bind<IContentHandler>().To<ContentHandler>().InTransientScope();
            this.Bind<IPictureHandler>().To<PictureHandler>().InTransientScope();
            this.Bind<ILanguageHandler>().To<LanguageHandler>().InTransientScope();
            // Singleton: its constructor registers the content file readers by extension, which
            // takes each extension once.
            this.Bind<IContentItemsHandler>().To<ContentItemsHandler>().InSingletonScope();
            // One per add-in, subscribed to the ribbon holder the add-in creates.
            this.Bind<IPowerPointRibbonController>().To<PowerPointRibbonController>().InSingletonScope();
        }
    }
}
