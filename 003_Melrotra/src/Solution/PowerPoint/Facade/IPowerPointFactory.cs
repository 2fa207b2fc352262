using System.Windows.Forms;
using Melrotra.Office.Interface;
using Melrotra.Solution.PowerPoint.Interface;

namespace Melrotra.Solution.PowerPoint.Facade
{
    /// <summary>
    /// Describes a factory for creation of PowerPoint facades.
    /// </summary>
    public interface IPowerPointFactory
    {
        /// <summary>
        /// Creates the PowerPointApplication object.
        /// </summary>
        /// <returns>The application object.</returns>
        IApplication CreateApplication();

        /// <summary>
        /// Creates an Application Ribbon object.
        /// </summary>
        /// <param name="powerPointApplication">The PowerPoint application Com-Object.</param>
        /// <param name="ribbon">The application ribbon.</param>
        IPowerPointApplicationRibbonHolder CreateApplicationRibbonHolder(Microsoft.Office.Interop.PowerPoint.Application powerPointApplication, Ribbon ribbon);

        /// <summary>
        /// Creates a presentation object.
        /// </summary>
        /// <param name="powerPointPresentation">The PowerPoint presentation com object.</param>
        /// <returns>The presentation object.</returns>
        IPresentation CreatePresentation(Microsoft.Office.Interop.PowerPoint.Presentation powerPointPresentation);

        /// <summary>
        /// Creates a presentation object.
        /// </summary>
        /// <param name="powerPointPresentation">The PowerPoint presentation com object.</param>
        /// <returns>The presentation object, wrapped in an IPresentation.</returns>
        IPresentation CreatePresentationFromObject(object powerPointPresentation);

        /// <summary>
        /// Creates a slide object.
        /// </summary>
        /// <param name="powerPointSlide">The power point slide.</param>
        ISlide CreateSlide(Microsoft.Office.Interop.PowerPoint.Slide powerPointSlide);

        /// <summary>
        /// Creates a power point master.
        /// </summary>
        /// <param name="powerPointMaster">The power point master.</param>
        IMaster CreateMaster(Microsoft.Office.Interop.PowerPoint.Master powerPointMaster);

        /// <summary>
        /// Creates a power point design.
        /// </summary>
        /// <param name="powerPointDesign">The power point design.</param>
        IDesign CreateDesign(Microsoft.Office.Interop.PowerPoint.Design powerPointDesign);

        /// <summary>
        /// Creates a power point custom layout.
        /// </summary>
        /// <param name="powerPointCustomLayout">The power point custom layout.</param>
        ICustomLayout CreateCustomLayout(Microsoft.Office.Interop.PowerPoint.CustomLayout powerPointCustomLayout);

        /// <summary>
        /// Creates a Shape
        /// </summary>
        IShape CreateShape(Microsoft.Office.Interop.PowerPoint.Shape powerPointShape);
    }
}
