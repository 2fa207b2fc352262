// Plain stand-in for the PowerPoint application: presentations live in memory, with real events,
// and are read from and written to files in a format of its own.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;
using Interop = Microsoft.Office.Interop.PowerPoint;

namespace OfficeStandIn.PowerPoint
{
    /// <summary>
    /// The application: its presentations, the active one, and the shapes last copied.
    /// </summary>
    public class Application : Interop.Application
    {
        private Presentation activePresentation;

        public Application()
        {
            this.Presentations = new Presentations(this);
        }

        public event Interop.EApplication_PresentationOpenEventHandler PresentationOpen;

        public event Interop.EApplication_PresentationNewSlideEventHandler PresentationNewSlide;

        public Presentations Presentations { get; }

        Interop.Presentations Interop.Application.Presentations => this.Presentations;

        public Interop.Presentation ActivePresentation => this.activePresentation;

        /// <summary>
        /// The active presentation's window; there is none without a presentation.
        /// </summary>
        public Interop.DocumentWindow ActiveWindow
        {
            get
            {
                if (this.activePresentation == null || this.activePresentation.Windows.Count == 0)
                {
                    throw new COMException("No window is active.");
                }

                return this.activePresentation.Windows[1];
            }
        }

        /// <summary>
        /// The windows of all open presentations.
        /// </summary>
        public Interop.DocumentWindows Windows
        {
            get
            {
                var windows = new DocumentWindows();
                foreach (var presentation in this.Presentations.Items)
                {
                    windows.Items.AddRange(presentation.Windows.Items);
                }

                return windows;
            }
        }

        public MsoTriState Visible { get; set; }

        public Interop.PpAlertLevel DisplayAlerts { get; set; } = Interop.PpAlertLevel.ppAlertsAll;

        /// <summary>
        /// Version starts at a fixed value and can be set here, unlike PowerPoint, where it is
        /// read-only and reports the installed version.
        /// </summary>
        public string Version { get; set; } = "16.0";

        public string Caption => "PowerPoint";

        public bool HasQuit { get; private set; }

        /// <summary>
        /// The shapes that Copy put aside for Paste.
        /// </summary>
        internal IList<Shape> Clipboard { get; set; } = new List<Shape>();

        public void Activate()
        {
            this.Visible = MsoTriState.msoTrue;
        }

        /// <summary>
        /// Closes every presentation without saving.
        /// </summary>
        public void Quit()
        {
            foreach (var presentation in new List<Presentation>(this.Presentations.Items))
            {
                presentation.Close();
            }

            this.HasQuit = true;
        }

        internal void Activate(Presentation presentation)
        {
            this.activePresentation = presentation;
        }

        internal void Closed(Presentation presentation)
        {
            this.Presentations.Items.Remove(presentation);
            if (this.activePresentation == presentation)
            {
                this.activePresentation = this.Presentations.Items.Count == 0 ? null : this.Presentations.Items[this.Presentations.Items.Count - 1];
            }
        }

        internal void RaisePresentationNewSlide(Slide slide)
        {
            this.PresentationNewSlide?.Invoke(slide);
        }

        internal void RaisePresentationOpen(Presentation presentation)
        {
            this.PresentationOpen?.Invoke(presentation);
        }
    }

    /// <summary>
    /// The open presentations.
    /// </summary>
    public class Presentations : Interop.Presentations
    {
        private readonly Application application;
        private int created;

        internal Presentations(Application application)
        {
            this.application = application;
        }

        public int Count => this.Items.Count;

        internal List<Presentation> Items { get; } = new List<Presentation>();

        /// <summary>
        /// A new, unsaved presentation with one design and no slides.
        /// </summary>
        public Presentation Add(MsoTriState WithWindow = MsoTriState.msoTrue)
        {
            var presentation = new Presentation(this.application, "Presentation" + ++this.created, WithWindow != MsoTriState.msoFalse);
            presentation.AddDesign("Office Theme");
            return this.Opened(presentation);
        }

        Interop.Presentation Interop.Presentations.Add(MsoTriState WithWindow) => this.Add(WithWindow);

        /// <summary>
        /// Reads a presentation that this stand-in saved; PowerPoint's open event follows.
        /// </summary>
        public Presentation Open(string FileName, MsoTriState ReadOnly = MsoTriState.msoFalse, MsoTriState Untitled = MsoTriState.msoFalse, MsoTriState WithWindow = MsoTriState.msoTrue)
        {
            // ReadOnly is accepted and ignored here, unlike PowerPoint, which opens the
            // presentation read-only when it is msoTrue; Untitled only decides whether the file
            // name is kept through SavedAs.
            var fullName = Path.GetFullPath(FileName);
            var presentation = new Presentation(this.application, Path.GetFileName(fullName), WithWindow != MsoTriState.msoFalse);
            PresentationFile.Read(presentation, fullName);
            if (Untitled != MsoTriState.msoTrue)
            {
                presentation.SavedAs(fullName);
            }

            this.Opened(presentation);
            this.application.RaisePresentationOpen(presentation);
            return presentation;
        }

        Interop.Presentation Interop.Presentations.Open(string FileName, MsoTriState ReadOnly, MsoTriState Untitled, MsoTriState WithWindow) => this.Open(FileName, ReadOnly, Untitled, WithWindow);

        public IEnumerator GetEnumerator()
        {
            return new List<Presentation>(this.Items).GetEnumerator();
        }

        private Presentation Opened(Presentation presentation)
        {
            this.Items.Add(presentation);
            this.application.Activate(presentation);
            return presentation;
        }
    }
}
