// Plain stand-in for a PowerPoint presentation, its slides, tags, windows and selection, kept in
// memory.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;
using Interop = Microsoft.Office.Interop.PowerPoint;

namespace OfficeStandIn.PowerPoint
{
    /// <summary>
    /// A presentation. Once closed, reading its name throws, as PowerPoint's released objects do.
    /// </summary>
    public class Presentation : Interop.Presentation
    {
        private string name;
        private bool closed;

        internal Presentation(Application application, string name, bool withWindow)
        {
            this.Application = application;
            this.name = name;
            this.Slides = new Slides(this);
            this.HandoutMaster = new Master(this);
            this.NotesMaster = new Master(this);
            this.Windows = new DocumentWindows();
            if (withWindow)
            {
                this.Windows.Items.Add(new DocumentWindow(this));
            }
        }

        public Application Application { get; }

        Interop.Application Interop._Presentation.Application => this.Application;

        public string Name => this.closed ? throw new COMException("The presentation is closed.") : this.name;

        /// <summary>
        /// The folder the presentation was saved in; empty until it is saved.
        /// </summary>
        public string Path { get; private set; } = string.Empty;

        public string FullName => this.Path.Length == 0 ? this.Name : System.IO.Path.Combine(this.Path, this.Name);

        public MsoTriState Saved { get; set; } = MsoTriState.msoTrue;

        public Slides Slides { get; }

        Interop.Slides Interop._Presentation.Slides => this.Slides;

        public Designs Designs { get; } = new Designs();

        Interop.Designs Interop._Presentation.Designs => this.Designs;

        public Interop.Master SlideMaster => this.Designs.Items[0].SlideMaster;

        public Master HandoutMaster { get; }

        Interop.Master Interop._Presentation.HandoutMaster => this.HandoutMaster;

        public Master NotesMaster { get; }

        Interop.Master Interop._Presentation.NotesMaster => this.NotesMaster;

        public Tags Tags { get; } = new Tags();

        Interop.Tags Interop._Presentation.Tags => this.Tags;

        public DocumentWindows Windows { get; }

        Interop.DocumentWindows Interop._Presentation.Windows => this.Windows;

        public PageSetup PageSetup { get; } = new PageSetup();

        Interop.PageSetup Interop._Presentation.PageSetup => this.PageSetup;

        public bool IsClosed => this.closed;

        /// <summary>
        /// Every slide takes a new design made from the theme, which replaces the others.
        /// </summary>
        public void ApplyTheme(string themeName)
        {
            this.Designs.Items.Clear();
            var design = this.AddDesign(themeName);
            foreach (var slide in this.Slides.Items)
            {
                slide.Design = design;
            }
        }

        /// <summary>
        /// Writes the presentation where it was saved before; a new one has no place yet.
        /// </summary>
        public void Save()
        {
            if (this.Path.Length == 0)
            {
                throw new COMException("The presentation was never saved.");
            }

            this.SaveAs(this.FullName, Interop.PpSaveAsFileType.ppSaveAsDefault, MsoTriState.msoFalse);
        }

        /// <summary>
        /// Writes the presentation in the stand-in's own format, whatever the format asked for; a
        /// file that can't be written is a COM error, as in PowerPoint.
        /// </summary>
        public void SaveAs(string FileName, Interop.PpSaveAsFileType FileFormat, MsoTriState EmbedTrueTypeFonts)
        {
            // EmbedTrueTypeFonts is ignored as well, whereas PowerPoint embeds the TrueType fonts
            // in the file when it is msoTrue.
            var fullName = System.IO.Path.GetFullPath(FileName);
            try
            {
                PresentationFile.Write(this, fullName);
            }
            catch (IOException exception)
            {
                throw new COMException(exception.Message);
            }

            this.SavedAs(fullName);
        }

        public void Close()
        {
            this.closed = true;
            this.Application.Closed(this);
        }

        internal void SavedAs(string fullName)
        {
            this.name = System.IO.Path.GetFileName(fullName);
            this.Path = System.IO.Path.GetDirectoryName(fullName);
            this.Saved = MsoTriState.msoTrue;
        }

        /// <summary>
        /// A design named after the theme file, whose master has a title and a content layout.
        /// </summary>
        internal Design AddDesign(string themeName)
        {
            // The theme file is never opened, only its name is used, whereas PowerPoint reads the
            // design's masters and layouts from that file.
            var design = new Design(this, System.IO.Path.GetFileNameWithoutExtension(themeName));
            design.SlideMaster.CustomLayouts.Add("Title Slide");
            design.SlideMaster.CustomLayouts.Add("Title and Content");
            this.Designs.Items.Add(design);
            return design;
        }
    }

    /// <summary>
    /// The slides of a presentation, one-based.
    /// </summary>
    public class Slides : Interop.Slides
    {
        private readonly Presentation presentation;

        internal Slides(Presentation presentation)
        {
            this.presentation = presentation;
        }

        public int Count => this.Items.Count;

        internal List<Slide> Items { get; } = new List<Slide>();

        public Slide this[int Index] => this.Items[Index - 1];

        Interop.Slide Interop.Slides.this[int Index] => this[Index];

        /// <summary>
        /// A slide with the first design's first layout; PowerPoint's new-slide event follows.
        /// </summary>
        public Slide Add(int Index, Interop.PpSlideLayout Layout)
        {
            // The Layout argument is ignored, whereas PowerPoint gives the new slide the layout
            // that Layout names.
            return this.AddSlide(Index, this.presentation.Designs.Items[0].SlideMaster.CustomLayouts.Items.FirstOrDefault());
        }

        Interop.Slide Interop.Slides.Add(int Index, Interop.PpSlideLayout Layout) => this.Add(Index, Layout);

        public Slide AddSlide(int Index, Interop.CustomLayout pCustomLayout)
        {
            var layout = (CustomLayout)pCustomLayout;
            var slide = new Slide(this.presentation, layout == null ? this.presentation.Designs.Items[0] : layout.Design) { CustomLayout = layout };
            this.Items.Insert(Index - 1, slide);
            this.presentation.Saved = MsoTriState.msoFalse;
            this.presentation.Application.RaisePresentationNewSlide(slide);
            return slide;
        }

        Interop.Slide Interop.Slides.AddSlide(int Index, Interop.CustomLayout pCustomLayout) => this.AddSlide(Index, pCustomLayout);

        /// <summary>
        /// Puts the slides of a saved presentation after the slide at Index; they take this
        /// presentation's first design.
        /// </summary>
        public int InsertFromFile(string FileName, int Index)
        {
            // There is no SlideStart or SlideEnd, so every slide of the file is inserted, whereas
            // PowerPoint's InsertFromFile can take a range of the file's slides.
            var source = new Presentation(this.presentation.Application, System.IO.Path.GetFileName(FileName), false);
            PresentationFile.Read(source, System.IO.Path.GetFullPath(FileName));
            var inserted = source.Slides.Items.Select(slide => slide.CopyTo(this.presentation, this.presentation.Designs.Items[0])).ToList();
            this.Items.InsertRange(Index, inserted);
            this.presentation.Saved = MsoTriState.msoFalse;
            return inserted.Count;
        }

        public IEnumerator GetEnumerator()
        {
            return new List<Slide>(this.Items).GetEnumerator();
        }
    }

    /// <summary>
    /// A slide: its shapes and tags, its design and layout.
    /// </summary>
    public class Slide : Interop.Slide
    {
        private readonly Presentation presentation;

        internal Slide(Presentation presentation, Design design)
        {
            this.presentation = presentation;
            this.Design = design;
            this.Shapes = new Shapes(presentation, this);
        }

        public Interop.Application Application => this.presentation.Application;

        public Shapes Shapes { get; }

        Interop.Shapes Interop.Slide.Shapes => this.Shapes;

        public Tags Tags { get; } = new Tags();

        Interop.Tags Interop.Slide.Tags => this.Tags;

        public int SlideIndex => this.presentation.Slides.Items.IndexOf(this) + 1;

        public Interop.Master Master => this.Design.SlideMaster;

        public Interop.CustomLayout CustomLayout { get; set; }

        public Design Design { get; set; }

        Interop.Design Interop.Slide.Design
        {
            get => this.Design;
            set => this.Design = (Design)value;
        }

        /// <summary>
        /// The slide takes a new design made from the theme.
        /// </summary>
        public void ApplyTheme(string themeName)
        {
            this.Design = this.presentation.AddDesign(themeName);
            this.CustomLayout = this.Design.SlideMaster.CustomLayouts.Items.FirstOrDefault();
        }

        public void Select()
        {
            foreach (var window in this.presentation.Windows.Items)
            {
                window.Selection.Select(this);
            }
        }

        /// <summary>
        /// Writes a blank picture of the slide's size.
        /// </summary>
        public void Export(string FileName, string FilterName)
        {
            // FilterName is ignored and the picture is always JPEG, whereas PowerPoint writes the
            // graphics format that the filter names.
            using (var picture = new Bitmap((int)this.presentation.PageSetup.SlideWidth, (int)this.presentation.PageSetup.SlideHeight))
            {
                picture.Save(FileName, ImageFormat.Jpeg);
            }
        }

        public void Delete()
        {
            // Saved is left as it is, whereas PowerPoint marks the presentation as changed when a
            // slide is deleted.
            this.presentation.Slides.Items.Remove(this);
        }

        internal Slide CopyTo(Presentation target, Design design)
        {
            var copy = new Slide(target, design) { CustomLayout = design.SlideMaster.CustomLayouts.Items.FirstOrDefault() };
            this.Tags.CopyTo(copy.Tags);
            foreach (var shape in this.Shapes.Items)
            {
                copy.Shapes.Items.Add(shape.CopyTo(copy.Shapes));
            }

            return copy;
        }
    }

    /// <summary>
    /// Named values; names are compared without case.
    /// </summary>
    public class Tags : Interop.Tags
    {
        internal List<KeyValuePair<string, string>> Items { get; } = new List<KeyValuePair<string, string>>();

        public int Count => this.Items.Count;

        public string this[string Name] => this.Items.Where(tag => Matches(tag, Name)).Select(tag => tag.Value).FirstOrDefault() ?? string.Empty;

        public void Add(string Name, string Value)
        {
            var index = this.Items.FindIndex(tag => Matches(tag, Name));
            if (index < 0)
            {
                this.Items.Add(new KeyValuePair<string, string>(Name, Value));
            }
            else
            {
                this.Items[index] = new KeyValuePair<string, string>(this.Items[index].Key, Value);
            }
        }

        public void Delete(string Name)
        {
            this.Items.RemoveAll(tag => Matches(tag, Name));
        }

        public string Name(int Index)
        {
            // Gives the name with the case it was first added with, whereas PowerPoint returns tag
            // names in upper case.
            return this.Items[Index - 1].Key;
        }

        internal void CopyTo(Tags target)
        {
            foreach (var tag in this.Items)
            {
                target.Add(tag.Key, tag.Value);
            }
        }

        private static bool Matches(KeyValuePair<string, string> tag, string name)
        {
            return string.Equals(tag.Key, name, StringComparison.OrdinalIgnoreCase);
        }
    }

    public class PageSetup : Interop.PageSetup
    {
        public float SlideHeight { get; set; } = 540;

        public float SlideWidth { get; set; } = 960;
    }

    public class DocumentWindows : Interop.DocumentWindows
    {
        internal List<DocumentWindow> Items { get; } = new List<DocumentWindow>();

        public int Count => this.Items.Count;

        public Interop.DocumentWindow this[int Index] => this.Items[Index - 1];

        public IEnumerator GetEnumerator()
        {
            return this.Items.GetEnumerator();
        }
    }

    /// <summary>
    /// A window on a presentation, in normal view with its slide pane, and its selection.
    /// </summary>
    public class DocumentWindow : Interop.DocumentWindow
    {
        private readonly Presentation presentation;

        internal DocumentWindow(Presentation presentation)
        {
            this.presentation = presentation;
            this.Selection = new Selection(presentation);
        }

        public Selection Selection { get; }

        Interop.Selection Interop.DocumentWindow.Selection => this.Selection;

        /// <summary>
        /// The window's presentation, which a ribbon control's context is read for.
        /// </summary>
        public Presentation Presentation => this.presentation;

        public Interop.PpViewType ViewType { get; set; } = Interop.PpViewType.ppViewNormal;

        public string Caption => this.presentation.Name;

        /// <summary>
        /// The first pane shows the window's view, the second the slide.
        /// </summary>
        public Interop.Panes Panes => new Panes(new Pane(this.ViewType), new Pane(Interop.PpViewType.ppViewSlide));

        public void Activate()
        {
            this.presentation.Application.Activate(this.presentation);
        }
    }

    public class Panes : Interop.Panes
    {
        private readonly Pane[] items;

        internal Panes(params Pane[] items)
        {
            this.items = items;
        }

        public Interop.Pane this[int Index] => this.items[Index - 1];

        public IEnumerator GetEnumerator()
        {
            return this.items.GetEnumerator();
        }
    }

    public class Pane : Interop.Pane
    {
        internal Pane(Interop.PpViewType viewType)
        {
            this.ViewType = viewType;
        }

        public Interop.PpViewType ViewType { get; }
    }

    /// <summary>
    /// What is selected in a window: slides, or shapes on one slide. Without a selection the slide
    /// range is the slide the window shows, the first one, as in normal view.
    /// </summary>
    public class Selection : Interop.Selection
    {
        private readonly Presentation presentation;
        private readonly List<Slide> slides = new List<Slide>();
        private readonly List<Shape> shapes = new List<Shape>();

        internal Selection(Presentation presentation)
        {
            this.presentation = presentation;
        }

        public Interop.PpSelectionType Type
        {
            get
            {
                this.Forget();
                // ppSelectionText is never reported, whereas PowerPoint gives it while text in a
                // shape is selected or being edited.
                return this.shapes.Count > 0 ? Interop.PpSelectionType.ppSelectionShapes : this.slides.Count > 0 ? Interop.PpSelectionType.ppSelectionSlides : Interop.PpSelectionType.ppSelectionNone;
            }
        }

        public Interop.SlideRange SlideRange
        {
            get
            {
                this.Forget();
                var range = this.slides.Count > 0 ? this.slides : this.presentation.Slides.Items.Take(1).ToList();
                if (range.Count == 0)
                {
                    throw new COMException("No slide is selected.");
                }

                return new SlideRange(range);
            }
        }

        public Interop.ShapeRange ShapeRange
        {
            get
            {
                if (this.Type != Interop.PpSelectionType.ppSelectionShapes)
                {
                    throw new COMException("No shape is selected.");
                }

                return new ShapeRange(this.shapes);
            }
        }

        internal void Select(Slide slide)
        {
            this.shapes.Clear();
            this.slides.Clear();
            this.slides.Add(slide);
        }

        internal void Select(Shape shape, bool replace)
        {
            if (replace || (this.shapes.Count > 0 && this.shapes[0].Container != shape.Container))
            {
                this.shapes.Clear();
            }

            this.shapes.Add(shape);
            this.slides.Clear();
            if (shape.Container.Slide != null)
            {
                this.slides.Add(shape.Container.Slide);
            }
        }

        /// <summary>
        /// Deleted slides and shapes leave the selection.
        /// </summary>
        private void Forget()
        {
            this.slides.RemoveAll(slide => !this.presentation.Slides.Items.Contains(slide));
            this.shapes.RemoveAll(shape => shape.IsDeleted);
        }
    }

    public class SlideRange : Interop.SlideRange
    {
        private readonly List<Slide> slides;

        internal SlideRange(List<Slide> slides)
        {
            this.slides = slides.ToList();
        }

        public Interop.Shapes Shapes => this.slides[0].Shapes;

        public int SlideIndex => this.slides[0].SlideIndex;

        public IEnumerator GetEnumerator()
        {
            return this.slides.GetEnumerator();
        }
    }
}
