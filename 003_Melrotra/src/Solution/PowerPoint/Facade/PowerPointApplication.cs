namespace Melrotra.Solution.PowerPoint.Facade
{
    using System;
    using System.Collections.Generic;

    using Microsoft.Office.Core;

    using Melrotra.Common;
    using Melrotra.Office.Interface;
    using Melrotra.Solution.PowerPoint.Interface;
    using Melrotra.Solution.PowerPoint.Interface.EventArguments;
    using static Melrotra.Solution.PowerPoint.Interface.EventDelegates;

    using PowerPointInterop = Microsoft.Office.Interop.PowerPoint;

    /// <summary>
    /// Represents a powerpoint application parameter object.
    /// </summary>
    public partial class PowerPointApplication : IPowerPointApplication
    {
        /// <summary>
        /// Compared as a prefix of Application.Version; for example, a version of "12.0" matches.
        /// </summary>
        private const string PowerPoint2007VersionPrefix = "12";

        private readonly IOfficeApplicationHandler officeApplicationHandler;
        private readonly IPowerPointFactory powerPointFactory;
        private readonly ILegacyLogger logger;
        private readonly IFileSystemHandler fileSystemHandler;
        /// <summary>
        /// Backing fields for the custom event accessors. The handler methods below invoke these
        /// fields, not the public events.
        /// </summary>
        private FacadeEventHandler facadeEventPresentationOpen;
        private FacadeSlideEventHandler facadeEventPresentationNewSlide;

        /// <summary>
        /// Initializes a new instance of the <see cref="PowerPointApplication"/> class.
        /// </summary>
        /// <param name="officeApplicationHandler">The office application handler.</param>
        /// <param name="powerPointFactory">The power point factory.</param>
        /// <param name="logger">The logger.</param>
        /// <param name="fileSystemHandler">The file system handler.</param>
        public PowerPointApplication(
            IOfficeApplicationHandler officeApplicationHandler,
            IPowerPointFactory powerPointFactory,
            ILegacyLogger logger,
            IFileSystemHandler fileSystemHandler)
        {
            this.officeApplicationHandler = officeApplicationHandler;
            this.powerPointFactory = powerPointFactory;
            this.logger = logger;
            this.fileSystemHandler = fileSystemHandler;
        }

        /// <summary>
        /// Occurs when the RaisePresentationOpenEvent event is fired.
        /// </summary>
        public event FacadeEventHandler RaisePresentationOpenEvent
        {
            add { this.facadeEventPresentationOpen += value; }

            remove { this.facadeEventPresentationOpen -= value; }
        }

        /// <summary>
        /// Occurs when the RaisePresentationNewSlideEvent event is fired.
        /// </summary>
        public event FacadeSlideEventHandler RaisePresentationNewSlideEvent
        {
            add { this.facadeEventPresentationNewSlide += value; }

            remove { this.facadeEventPresentationNewSlide -= value; }
        }

        /// <summary>Gets the application object.</summary>
        public object ApplicationObject
        {
            get
            {
                return this.Application;
            }
        }

        /// <summary>
        /// Gets the application.
        /// </summary>
        /// <value>The application.</value>
        protected PowerPointInterop.Application Application { get; set; }

        /// <summary>Initializes this instance.</summary>
        public void Initialize()
        {
            // The application is obtained through the handler by its ProgID. Events are subscribed
            // only after Application is set, because the handlers read it.
            this.Application = this.officeApplicationHandler.GetOfficeApplication<PowerPointInterop.Application>("PowerPoint.Application");
            this.SubscribeApplicationEvents();
        }

        /// <summary>Initializes the specified PowerPoint Application Object.</summary>
        /// <param name="officeApplicationObject">The office application object.</param>
        public void Initialize(object officeApplicationObject)
        {
            // A null cast result is reported as an invalid cast, and in that case no events are
            // subscribed.
            this.Application = officeApplicationObject.CastTo<PowerPointInterop.Application>();
            if (this.Application == null)
            {
                throw new System.InvalidCastException("Object is not an Application.");
            }

            this.SubscribeApplicationEvents();
        }

        /// <summary>Opens the specified file path.</summary>
        /// <param name="filePath">The file path.</param>
        /// <returns>The opened presentation.</returns>
        public IOfficeFile OpenFile(string filePath)
        {
            // Stays null when the file does not exist, so a missing path returns null instead of
            // throwing.
            PowerPointInterop.Presentation powerPointPresentation = null;
            if (this.fileSystemHandler.FileExists(filePath))
            {
                // The application is made visible before opening. The arguments are ReadOnly
                // false, Untitled false and WithWindow true, so the file opens editable under its
                // own name in a window.
                this.Application.Visible = MsoTriState.msoTrue;
                powerPointPresentation = this.Application.Presentations.Open(filePath, MsoTriState.msoFalse, MsoTriState.msoFalse, MsoTriState.msoTrue);
                this.logger.ComOperation(string.Format("PowerPoint-Document opened: {0}", filePath));
                // Brings the application to the front once the presentation is open.
                powerPointPresentation.Application.Activate();
            }

            IPresentation presentation = powerPointPresentation == null ? null : this.powerPointFactory.CreatePresentation(powerPointPresentation);
            return presentation;
        }

        /// <summary>Creates a new presentation by template.</summary>
        /// <param name="filePath">The file path.</param>
        /// <param name="saveFormat">The save format.</param>
        /// <returns>
        /// The created presentation.
        /// </returns>
        public IOfficeFile CreatePresentation(string filePath, SaveFormat saveFormat)
        {
            // The new presentation is created with a window and saved straight away, so the
            // returned presentation already carries filePath and saveFormat.
            var powerPointPresentation = this.Application.Presentations.Add(MsoTriState.msoTrue);
            var presentation = this.powerPointFactory.CreatePresentation(powerPointPresentation);
            presentation.SaveAs(filePath, saveFormat);
            return presentation;
        }

        /// <summary>
        /// Gets the selected slides.
        /// </summary>
        /// <returns>The collection containing the selected slides.</returns>
        public IEnumerable<ISlide> GetSelectedSlides()
        {
            var slides = new List<ISlide>();

            // When nothing is selected or no presentation is active, an empty list is returned,
            // never null.
            if (this.Application.Windows.Count > 0 && this.Application.ActiveWindow.Selection.Type != PowerPointInterop.PpSelectionType.ppSelectionNone && this.Application.ActivePresentation != null)
            {
                foreach (PowerPointInterop.Slide slide in this.Application.ActiveWindow.Selection.SlideRange)
                {
                    slides.Add(this.powerPointFactory.CreateSlide(slide));
                }
            }

            return slides;
        }

        /// <summary>
        /// Gets the selected shapes.
        /// </summary>
        /// <returns>The collection containing the selected shapes.</returns>
        public IEnumerable<IShape> GetSelectedShapes()
        {
            var shapes = new List<IShape>();

            // Only a shape selection yields results; slide or text selections give an empty list.
            if (this.Application.Windows.Count > 0 && this.Application.ActiveWindow.Selection.Type == PowerPointInterop.PpSelectionType.ppSelectionShapes)
            {
                foreach (PowerPointInterop.Shape shape in this.Application.ActiveWindow.Selection.ShapeRange)
                {
                    shapes.Add(this.powerPointFactory.CreateShape(shape));
                }
            }

            return shapes;
        }

        /// <summary>
        /// Quits the application if no files are open.
        /// </summary>
        public void QuitIfNoFilesOpen()
        {
            // Quits only when no presentation is open. Otherwise the application keeps running and
            // this wrapper stays usable.
            if (this.Application.Presentations.Count == 0)
            {
                this.Application.Quit();
                // After this the wrapper no longer holds an Application, so its members can no
                // longer be used.
                this.Dispose();
            }
        }

        #region Destructors

        /// <summary>
        /// Releases the specified Microsoft Office object.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// When overridden in a derived class, releases the unmanaged resources used by the <see cref="T:System.Windows.Automation.Peers.AutomationPeer"/> and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected virtual void Dispose(bool disposing)
        {
            // The disposing flag is not consulted; both paths run the same release.
            this.Application.ReleaseComObjectIfNotNull();
            this.Application = null;
            this.logger.ComOperation("PowerPoint-Application object released.");
        }

        #endregion

        private void HandlePowerPointApplicationPresentationOpenEvent(PowerPointInterop._Presentation presentation)
        {
            // Copying the delegate to a local keeps the null check and the call on the same
            // invocation list, even if a handler is removed in between.
            var eventHandler = this.facadeEventPresentationOpen;
            // The arguments, including the presentation wrapper, are built even when no handler is
            // subscribed.
            var args = new FacadeEventArgs(string.Empty, this.powerPointFactory.CreatePresentation(presentation as PowerPointInterop.Presentation));
            if (eventHandler != null)
            {
                eventHandler(this, args);
                // Logged only when at least one handler was invoked.
                this.logger.ComOperation("PowerPointApplicationPresentationOpenEvent handled.");
            }
        }

        private void HandlePowerPointApplicationPresentationNewSlideEvent(PowerPointInterop.Slide slide)
        {
            var eventHandler = this.facadeEventPresentationNewSlide;
            ////Workaround: required to show presentation in Office 2007 after slide from template is newly added
            if (this.Application.Version.StartsWith(PowerPoint2007VersionPrefix))
            {
                this.Application.Visible = MsoTriState.msoTrue;
            }

            // The presentation passed to handlers is the application's active presentation; it is
            // not looked up from the new slide.
            var args = new FacadeSlideEventArgs(this.powerPointFactory.CreatePresentation(this.Application.ActivePresentation), this.powerPointFactory.CreateSlide(slide));
            if (eventHandler != null)
            {
                eventHandler(this, args);
                this.logger.ComOperation("PowerPointApplicationPresentationNewSlideEvent handled.");
            }
        }
    }
}
