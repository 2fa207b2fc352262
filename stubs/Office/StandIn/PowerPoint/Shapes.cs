// Plain stand-in for PowerPoint's shapes, their text and the shape ranges of a selection, kept in
// memory.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;
using Interop = Microsoft.Office.Interop.PowerPoint;

namespace OfficeStandIn.PowerPoint
{
    /// <summary>
    /// The shapes of a slide, master or layout, back to front.
    /// </summary>
    public class Shapes : Interop.Shapes
    {
        internal Shapes(Presentation presentation, Slide slide)
        {
            this.Presentation = presentation;
            this.Slide = slide;
        }

        public Presentation Presentation { get; }

        /// <summary>
        /// The slide that holds the shapes; null on masters and layouts.
        /// </summary>
        public Slide Slide { get; }

        public int Count => this.Items.Count;

        /// <summary>
        /// HasTitle and Title look for a title placeholder. In this stub, Title gives null when
        /// there is none, while PowerPoint's Shapes.Title raises an error.
        /// </summary>
        public MsoTriState HasTitle => this.Title == null ? MsoTriState.msoFalse : MsoTriState.msoTrue;

        /// <summary>
        /// The title placeholder, the same object on every read.
        /// </summary>
        public Interop.Shape Title => this.Items.FirstOrDefault(shape => shape.IsTitle);

        internal List<Shape> Items { get; } = new List<Shape>();

        public IEnumerator GetEnumerator()
        {
            return new List<Shape>(this.Items).GetEnumerator();
        }

        /// <summary>
        /// A shape that holds text.
        /// </summary>
        public Shape AddTextbox(string text)
        {
            // The new shape's Type is msoAutoShape here, while a text box made by PowerPoint's
            // AddTextbox reports msoTextBox.
            return this.Add(new Shape(this, MsoShapeType.msoAutoShape) { Text = text });
        }

        /// <summary>
        /// A placeholder of the type, holding the text.
        /// </summary>
        public Shape AddPlaceholder(Interop.PpPlaceholderType type, string text)
        {
            return this.Add(new Shape(this, MsoShapeType.msoPlaceholder) { PlaceholderType = type, Text = text });
        }

        /// <summary>
        /// A picture of the image file; without a width and height it takes the image's own size.
        /// </summary>
        public Interop.Shape AddPicture(string FileName, MsoTriState LinkToFile, MsoTriState SaveWithDocument, float Left, float Top, float Width = -1, float Height = -1)
        {
            var picture = new Shape(this, MsoShapeType.msoPicture) { Picture = FileName, Left = Left, Top = Top, Width = Width, Height = Height };
            if (Width < 0 || Height < 0)
            {
                using (var image = Image.FromFile(FileName))
                {
                    picture.Width = image.Width * 72f / image.HorizontalResolution;
                    picture.Height = image.Height * 72f / image.VerticalResolution;
                }
            }

            return this.Add(picture);
        }

        /// <summary>
        /// Puts copies of the shapes last copied in front of the others.
        /// </summary>
        public Interop.ShapeRange Paste()
        {
            // This reads the in-memory list that Shape.Copy fills, not the system clipboard that
            // PowerPoint's Paste reads.
            var clipboard = this.Presentation.Application.Clipboard;
            if (clipboard.Count == 0)
            {
                throw new COMException("Nothing was copied.");
            }

            return new ShapeRange(clipboard.Select(shape => this.Add(shape.CopyTo(this))).ToList());
        }

        internal Shape Add(Shape shape)
        {
            this.Items.Add(shape);
            this.Presentation.Saved = MsoTriState.msoFalse;
            return shape;
        }
    }

    /// <summary>
    /// A shape: text (when it has a text frame), tags, position and size in points, and the shapes
    /// it groups. Once deleted, reading its position throws, as PowerPoint's deleted shapes do.
    /// </summary>
    public class Shape : Interop.Shape
    {
        private float left;
        private float top;
        private string text;

        internal Shape(Shapes container, MsoShapeType type)
        {
            this.Container = container;
            this.Type = type;
        }

        public Shapes Container { get; private set; }

        public MsoShapeType Type { get; }

        public Interop.PpPlaceholderType? PlaceholderType { get; set; }

        /// <summary>
        /// The text, paragraphs separated by carriage returns; null for a shape without a text frame.
        /// </summary>
        public string Text
        {
            get => this.text;
            set
            {
                this.text = value;
                this.IndentLevels.Clear();
            }
        }

        public string Picture { get; set; }

        public MsoLanguageID LanguageID { get; set; }

        public List<Shape> GroupItems { get; } = new List<Shape>();

        public Tags Tags { get; } = new Tags();

        Interop.Tags Interop.Shape.Tags => this.Tags;

        public bool IsDeleted { get; private set; }

        public float Left
        {
            // In this stub, only Left and Top throw after Delete. In PowerPoint, any member of a
            // deleted shape raises an error, but here its Width, Height, Text and the rest stay
            // readable.
            get => this.IsDeleted ? throw new COMException("The shape was deleted.") : this.left;
            set => this.left = value;
        }

        public float Top
        {
            get => this.IsDeleted ? throw new COMException("The shape was deleted.") : this.top;
            set => this.top = value;
        }

        public float Width { get; set; }

        public float Height { get; set; }

        public MsoTriState LockAspectRatio { get; set; }

        public int ZOrderPosition => this.Container.Items.IndexOf(this) + 1;

        public MsoTriState HasTextFrame => this.text == null ? MsoTriState.msoFalse : MsoTriState.msoTrue;

        public Interop.TextFrame TextFrame => new TextFrame(this);

        /// <summary>
        /// ContainedType is always msoAutoShape in this stub, whatever the placeholder holds, while
        /// PowerPoint reports the type of the placeholder's content.
        /// </summary>
        public Interop.PlaceholderFormat PlaceholderFormat => this.PlaceholderType.HasValue ? new PlaceholderFormat(this.PlaceholderType.Value, MsoShapeType.msoAutoShape) : throw new COMException("The shape is no placeholder.");

        /// <summary>
        /// This is always msoFalse, since this stub has no chart shapes; Chart always throws.
        /// </summary>
        public MsoTriState HasChart => MsoTriState.msoFalse;

        public Interop.Chart Chart => throw new COMException("The shape holds no chart.");

        internal Dictionary<int, int> IndentLevels { get; } = new Dictionary<int, int>();

        internal bool IsTitle => this.PlaceholderType == Interop.PpPlaceholderType.ppPlaceholderTitle || this.PlaceholderType == Interop.PpPlaceholderType.ppPlaceholderCenterTitle;

        public void Delete()
        {
            this.Container.Items.Remove(this);
            this.Container.Presentation.Saved = MsoTriState.msoFalse;
            this.IsDeleted = true;
        }

        public void ZOrder(MsoZOrderCmd ZOrderCmd)
        {
            var items = this.Container.Items;
            var index = items.IndexOf(this);
            items.RemoveAt(index);
            switch (ZOrderCmd)
            {
                case MsoZOrderCmd.msoBringToFront:
                    index = items.Count;
                    break;
                case MsoZOrderCmd.msoSendToBack:
                    index = 0;
                    break;
                case MsoZOrderCmd.msoBringForward:
                    index = Math.Min(index + 1, items.Count);
                    break;
                case MsoZOrderCmd.msoSendBackward:
                    index = Math.Max(index - 1, 0);
                    break;
            }

            items.Insert(index, this);
        }

        public void Copy()
        {
            this.Container.Presentation.Application.Clipboard = new List<Shape> { this.CopyTo(null) };
        }

        public void Select(MsoTriState Replace = MsoTriState.msoTrue)
        {
            // This selects the shape in every window of the presentation. PowerPoint's
            // Shape.Select acts on the active window and raises an error when that window doesn't
            // show the shape's slide.
            foreach (var window in this.Container.Presentation.Windows.Items)
            {
                window.Selection.Select(this, Replace != MsoTriState.msoFalse);
            }
        }

        internal Shape CopyTo(Shapes container)
        {
            var copy = new Shape(container, this.Type)
            {
                PlaceholderType = this.PlaceholderType,
                Text = this.text,
                Picture = this.Picture,
                LanguageID = this.LanguageID,
                left = this.left,
                top = this.top,
                Width = this.Width,
                Height = this.Height
            };
            foreach (var indent in this.IndentLevels)
            {
                copy.IndentLevels.Add(indent.Key, indent.Value);
            }

            this.Tags.CopyTo(copy.Tags);
            copy.GroupItems.AddRange(this.GroupItems.Select(item => item.CopyTo(container)));
            return copy;
        }

        internal void MoveTo(Shapes container)
        {
            this.Container = container;
        }
    }

    public class PlaceholderFormat : Interop.PlaceholderFormat
    {
        internal PlaceholderFormat(Interop.PpPlaceholderType type, MsoShapeType containedType)
        {
            this.Type = type;
            this.ContainedType = containedType;
        }

        public Interop.PpPlaceholderType Type { get; }

        public MsoShapeType ContainedType { get; }
    }

    public class TextFrame : Interop.TextFrame
    {
        private readonly Shape shape;

        internal TextFrame(Shape shape)
        {
            this.shape = shape;
        }

        public MsoTriState HasText => string.IsNullOrEmpty(this.shape.Text) ? MsoTriState.msoFalse : MsoTriState.msoTrue;

        public Interop.TextRange TextRange => new TextRange(this.shape, 0, -1);
    }

    /// <summary>
    /// Paragraphs of a shape's text, from a zero-based first one; a count of -1 takes all. Each
    /// paragraph keeps its indent level (1 unless set).
    /// </summary>
    public class TextRange : Interop.TextRange
    {
        private readonly Shape shape;
        private readonly int first;
        private readonly int count;

        internal TextRange(Shape shape, int first, int count)
        {
            this.shape = shape;
            this.first = first;
            this.count = count;
        }

        public string Text
        {
            get => string.Join("\r", this.Paragraphs());
            set
            {
                if (this.count < 0)
                {
                    this.shape.Text = value;
                    return;
                }

                var paragraphs = (this.shape.Text ?? string.Empty).Split('\r').ToList();
                paragraphs.RemoveRange(this.first, this.count);
                paragraphs.Insert(this.first, value);
                this.shape.Text = string.Join("\r", paragraphs);
            }
        }

        public int Length => this.Text.Length;

        /// <summary>
        /// The language is kept once for the whole shape, so setting it on one paragraph's range
        /// changes it for all of the shape's text. In PowerPoint it applies to the range only.
        /// </summary>
        public MsoLanguageID LanguageID
        {
            get => this.shape.LanguageID;
            set => this.shape.LanguageID = value;
        }

        public int IndentLevel
        {
            get => this.shape.IndentLevels.TryGetValue(this.first, out var level) ? level : 1;
            set
            {
                foreach (var paragraph in Enumerable.Range(this.first, this.Paragraphs().Count()))
                {
                    this.shape.IndentLevels[paragraph] = value;
                }
            }
        }

        public Interop.TextRange Paragraphs(int Start, int Length)
        {
            return Start < 0 ? new TextRange(this.shape, 0, -1) : new TextRange(this.shape, this.first + Start - 1, Length < 0 ? 1 : Length);
        }

        /// <summary>
        /// One range a paragraph.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return Enumerable.Range(this.first, this.Paragraphs().Count()).Select(paragraph => new TextRange(this.shape, paragraph, 1)).GetEnumerator();
        }

        private IEnumerable<string> Paragraphs()
        {
            var paragraphs = (this.shape.Text ?? string.Empty).Split('\r').Skip(this.first);
            return this.count < 0 ? paragraphs : paragraphs.Take(this.count);
        }
    }

    /// <summary>
    /// Shapes of one slide taken together: their bounds, and grouping.
    /// </summary>
    public class ShapeRange : Interop.ShapeRange
    {
        private readonly List<Shape> shapes;

        internal ShapeRange(List<Shape> shapes)
        {
            this.shapes = shapes.ToList();
        }

        public int Count => this.shapes.Count;

        public float Left
        {
            get => this.shapes.Min(shape => shape.Left);
            set => this.Move(value - this.Left, 0);
        }

        public float Top
        {
            get => this.shapes.Min(shape => shape.Top);
            set => this.Move(0, value - this.Top);
        }

        public float Width
        {
            get => this.shapes.Max(shape => shape.Left + shape.Width) - this.Left;
            set => this.Scale(value / this.Width, this.LockAspectRatio == MsoTriState.msoTrue ? value / this.Width : 1);
        }

        public float Height
        {
            get => this.shapes.Max(shape => shape.Top + shape.Height) - this.Top;
            set => this.Scale(this.LockAspectRatio == MsoTriState.msoTrue ? value / this.Height : 1, value / this.Height);
        }

        public MsoTriState LockAspectRatio
        {
            // This gives the first shape's value, while PowerPoint gives msoTriStateMixed when the
            // shapes differ.
            get => this.shapes[0].LockAspectRatio;
            set => this.shapes.ForEach(shape => shape.LockAspectRatio = value);
        }

        /// <summary>
        /// The shapes' type; a range of several types gives its first shape's.
        /// </summary>
        public MsoShapeType Type => this.shapes[0].Type;

        /// <summary>
        /// The indexer takes only a one-based number. A shape name, which PowerPoint also accepts,
        /// fails in Convert.ToInt32 here.
        /// </summary>
        public Interop.Shape this[object Index] => this.shapes[Convert.ToInt32(Index) - 1];

        public void Select(MsoTriState Replace = MsoTriState.msoTrue)
        {
            foreach (var shape in this.shapes)
            {
                shape.Select(shape == this.shapes[0] ? Replace : MsoTriState.msoFalse);
            }
        }

        /// <summary>
        /// One group shape takes the shapes' place, at the front; it is selected.
        /// </summary>
        public Interop.Shape Group()
        {
            var container = this.shapes[0].Container;
            var group = new Shape(container, MsoShapeType.msoGroup) { Left = this.Left, Top = this.Top, Width = this.Width, Height = this.Height };
            foreach (var shape in this.shapes)
            {
                container.Items.Remove(shape);
                shape.MoveTo(null);
                group.GroupItems.Add(shape);
            }

            container.Add(group).Select();
            return group;
        }

        public IEnumerator GetEnumerator()
        {
            return this.shapes.GetEnumerator();
        }

        private void Move(float x, float y)
        {
            foreach (var shape in this.shapes)
            {
                shape.Left += x;
                shape.Top += y;
            }
        }

        private void Scale(float x, float y)
        {
            var left = this.Left;
            var top = this.Top;
            foreach (var shape in this.shapes)
            {
                shape.Left = left + (shape.Left - left) * x;
                shape.Top = top + (shape.Top - top) * y;
                shape.Width *= x;
                shape.Height *= y;
            }
        }
    }
}
