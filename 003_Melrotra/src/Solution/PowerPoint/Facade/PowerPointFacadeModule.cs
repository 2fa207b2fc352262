/*
 * Registers the PowerPoint facade types with Ninject and decides which are shared and which are
 * built anew on each request. The facade can be picked by name, and the wrappers for
 * presentations, slides, shapes and similar objects are transient, so each factory call gets its
 * own instance.
 */
using Melrotra.Common;
using Melrotra.Office.Facade;
using Melrotra.Office.Interface;
using Melrotra.Solution.PowerPoint.Interface;
using Ninject.Modules;

namespace Melrotra.Solution.PowerPoint.Facade
{
    public class PowerPointFacadeModule : NinjectModule
    {
        public const string OfficePowerPointFacade = "OfficePowerPointFacade";

        #region NinjectModule Members

        public override void Load()
        {
            // Singleton, so every CreateApplication call returns the same application object, which
            // is initialized on the first.
            this.Bind<IApplication>().To<PowerPointApplication>().InSingletonScope();
            this.Bind<IPowerPointFactory>().To<PowerPointFactory>().InTransientScope();
            // Registered under OfficePowerPointFacade so that callers can select this facade by
            // that name.
            this.Bind<IOfficeFacade>().To<PowerPointFacade>().InTransientScope().Named(OfficePowerPointFacade);
            // Singleton, so one handler instance serves every request for
            // IOfficeApplicationHandler.
            this.Bind<IOfficeApplicationHandler>().To<PowerPointApplicationHandler>().InSingletonScope();
            this.Bind<IPresentation>().To<Presentation>().InTransientScope();
            this.Bind<IDesign>().To<Design>().InTransientScope();
            this.Bind<ISlide>().To<Slide>().InTransientScope();
            this.Bind<IMaster>().To<Master>().InTransientScope();
            this.Bind<ICustomLayout>().To<CustomLayout>().InTransientScope();
            this.Bind<IShape>().To<Shape>().InTransientScope();
            this.Bind<IPowerPointApplicationRibbonHolder>().To<PowerPointApplicationRibbonHolder>().InTransientScope();
        }

        #endregion NinjectModule Members
    }
}
