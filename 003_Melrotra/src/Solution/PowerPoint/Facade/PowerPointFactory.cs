/*
 * Wraps PowerPoint interop objects in facade types. Each Create method resolves a wrapper from the
 * Ninject resolution root, hands it the interop object through its Initialize method, and returns
 * it ready to use. The wrapper bindings are transient, so wrapping the same interop object twice
 * gives two separate wrappers. The application is the exception: it comes from a singleton and is
 * initialized only while its ApplicationObject is still null.
 */
using System;
using Ninject;
using Ninject.Syntax;
using Melrotra.Office.Interface;
using Melrotra.Solution.PowerPoint.Interface;

namespace Melrotra.Solution.PowerPoint.Facade
{
    public class PowerPointFactory : IPowerPointFactory
    {
        private readonly IResolutionRoot resolutionRoot;

        public PowerPointFactory(IResolutionRoot resolutionRoot)
        {
            this.resolutionRoot = resolutionRoot;
        }

        #region IPowerPointFactory Members

        public IApplication CreateApplication()
        {
            // The application is bound as a singleton, so this yields the shared instance. It is
            // initialized once, so its events are subscribed once, and not at all when the host
            // handed its application in through Initialize(object).
            var application = this.resolutionRoot.Get<IApplication>();
            // This is a direct cast, so an IApplication binding that does not also implement
            // IPowerPointApplication throws InvalidCastException here.
            if (((IPowerPointApplication)application).ApplicationObject == null)
            {
                application.Initialize();
            }

            return application;
        }

        public IPowerPointApplicationRibbonHolder CreateApplicationRibbonHolder(Microsoft.Office.Interop.PowerPoint.Application powerPointApplication, Ribbon ribbon)
        {
            // The holder binding is transient, so each call yields a new holder tied to the given
            // application and ribbon.
            var applicationRibbonHolder = this.resolutionRoot.Get<IPowerPointApplicationRibbonHolder>();
            applicationRibbonHolder.Initialize(powerPointApplication, ribbon);
            return applicationRibbonHolder;
        }

        public IPresentation CreatePresentation(Microsoft.Office.Interop.PowerPoint.Presentation powerPointPresentation)
        {
            var presentation = this.resolutionRoot.Get<IPresentation>();
            ((IOfficeFacadeObject)presentation).Initialize(powerPointPresentation);
            return presentation;
        }

        public IPresentation CreatePresentationFromObject(object powerPointPresentation)
        {
            // The as operator yields null both for a null argument and for any other type, so both
            // cases end in the ArgumentException below.
            var castPresentation = powerPointPresentation as Microsoft.Office.Interop.PowerPoint.Presentation;
            if (castPresentation == null)
            {
                throw new ArgumentException("The object is no PowerPoint presentation.");
            }
            return this.CreatePresentation(castPresentation);
        }

        public IDesign CreateDesign(Microsoft.Office.Interop.PowerPoint.Design powerPointDesign)
        {
            // The interop object is passed on exactly as given, null included. The same pattern of
            // resolving and then initializing repeats for slides, masters, layouts and shapes.
            var design = this.resolutionRoot.Get<IDesign>();
            design.Initialize(powerPointDesign);
            return design;
        }

        public ISlide CreateSlide(Microsoft.Office.Interop.PowerPoint.Slide powerPointSlide)
        {
            var slide = this.resolutionRoot.Get<ISlide>();
            slide.Initialize(powerPointSlide);
            return slide;
        }

        public IMaster CreateMaster(Microsoft.Office.Interop.PowerPoint.Master powerPointMaster)
        {
            var master = this.resolutionRoot.Get<IMaster>();
            master.Initialize(powerPointMaster);
            return master;
        }

        public ICustomLayout CreateCustomLayout(Microsoft.Office.Interop.PowerPoint.CustomLayout powerPointCustomLayout)
        {
            var customLayout = this.resolutionRoot.Get<ICustomLayout>();
            customLayout.Initialize(powerPointCustomLayout);
            return customLayout;
        }

        public IShape CreateShape(Microsoft.Office.Interop.PowerPoint.Shape powerPointShape)
        {
            var shape = this.resolutionRoot.Get<IShape>();
            shape.Initialize(powerPointShape);
            return shape;
        }

        #endregion IPowerPointFactory Members
    }
}
