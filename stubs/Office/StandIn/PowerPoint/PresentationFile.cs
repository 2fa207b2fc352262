// Plain stand-in for PowerPoint's file formats: a presentation is written as XML of what the
// stand-in keeps in memory, and read back from it.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Linq;
using Microsoft.Office.Core;
using Interop = Microsoft.Office.Interop.PowerPoint;

namespace OfficeStandIn.PowerPoint
{
    /// <summary>
    /// Reads and writes presentations: designs with their masters, layouts and customer data,
    /// slides with their tags and shapes.
    /// </summary>
    public static class PresentationFile
    {
        public static void Write(Presentation presentation, string fileName)
        {
            var root = new XElement(
                "Presentation",
                new XAttribute("SlideWidth", presentation.PageSetup.SlideWidth),
                new XAttribute("SlideHeight", presentation.PageSetup.SlideHeight),
                WriteTags(presentation.Tags),
                presentation.Designs.Items.Select(design => new XElement(
                    "Design",
                    new XAttribute("Name", design.Name),
                    WriteShapes(design.SlideMaster.Shapes),
                    design.SlideMaster.CustomLayouts.Items.Select(layout => new XElement("Layout", new XAttribute("Name", layout.Name), WriteShapes(layout.Shapes))),
                    design.SlideMaster.CustomerData.Items.Select(part => new XElement("Part", part.XML)))),
                new XElement("HandoutMaster", WriteShapes(presentation.HandoutMaster.Shapes)),
                new XElement("NotesMaster", WriteShapes(presentation.NotesMaster.Shapes)),
                presentation.Slides.Items.Select(slide => new XElement(
                    "Slide",
                    new XAttribute("Design", presentation.Designs.Items.IndexOf(slide.Design)),
                    new XAttribute("Layout", slide.CustomLayout == null ? string.Empty : slide.CustomLayout.Name),
                    WriteTags(slide.Tags),
                    WriteShapes(slide.Shapes))));
            new XDocument(root).Save(fileName);
        }

        /// <summary>
        /// Fills a new presentation from the file; a file that the stand-in did not write can't be
        /// read.
        /// </summary>
        public static void Read(Presentation presentation, string fileName)
        {
            XElement root;
            try
            {
                root = XDocument.Load(fileName).Root;
            }
            catch (Exception exception) when (exception is IOException || exception is XmlException || exception is UnauthorizedAccessException)
            {
                throw new COMException(string.Format("PowerPoint can't read {0}.", fileName), exception);
            }

            if (root.Name != "Presentation")
            {
                throw new COMException(string.Format("PowerPoint can't read {0}.", fileName));
            }

            // A Presentation root with a missing attribute, a bad number or enum name, or a Design
            // index out of range fails here or in the reads below with a .NET exception such as
            // ArgumentNullException, FormatException, ArgumentException or
            // ArgumentOutOfRangeException, not the COMException PowerPoint raises for a file it
            // can't read.
            presentation.PageSetup.SlideWidth = (float)root.Attribute("SlideWidth");
            presentation.PageSetup.SlideHeight = (float)root.Attribute("SlideHeight");
            ReadTags(root, presentation.Tags);
            foreach (var designElement in root.Elements("Design"))
            {
                var design = new Design(presentation, (string)designElement.Attribute("Name"));
                ReadShapes(designElement, design.SlideMaster.Shapes);
                foreach (var layoutElement in designElement.Elements("Layout"))
                {
                    ReadShapes(layoutElement, design.SlideMaster.CustomLayouts.Add((string)layoutElement.Attribute("Name")).Shapes);
                }

                foreach (var partElement in designElement.Elements("Part"))
                {
                    design.SlideMaster.CustomerData.Add().LoadXML(partElement.Value);
                }

                presentation.Designs.Items.Add(design);
            }

            ReadShapes(root.Element("HandoutMaster"), presentation.HandoutMaster.Shapes);
            ReadShapes(root.Element("NotesMaster"), presentation.NotesMaster.Shapes);
            foreach (var slideElement in root.Elements("Slide"))
            {
                var design = presentation.Designs.Items[(int)slideElement.Attribute("Design")];
                var slide = new Slide(presentation, design) { CustomLayout = design.SlideMaster.CustomLayouts.Items.FirstOrDefault(layout => layout.Name == (string)slideElement.Attribute("Layout")) };
                ReadTags(slideElement, slide.Tags);
                ReadShapes(slideElement, slide.Shapes);
                presentation.Slides.Items.Add(slide);
            }
        }

        private static XElement[] WriteTags(Tags tags)
        {
            return tags.Items.Select(tag => new XElement("Tag", new XAttribute("Name", tag.Key), new XAttribute("Value", tag.Value ?? string.Empty))).ToArray();
        }

        private static void ReadTags(XElement element, Tags tags)
        {
            foreach (var tag in element.Elements("Tag"))
            {
                tags.Add((string)tag.Attribute("Name"), (string)tag.Attribute("Value"));
            }
        }

        private static XElement[] WriteShapes(Shapes shapes)
        {
            return shapes.Items.Select(WriteShape).ToArray();
        }

        /// <summary>
        /// Attributes keep the text's carriage returns as they are.
        /// </summary>
        private static XElement WriteShape(Shape shape)
        {
            return new XElement(
                "Shape",
                new XAttribute("Type", shape.Type),
                shape.PlaceholderType.HasValue ? new XAttribute("Placeholder", shape.PlaceholderType.Value) : null,
                shape.Text == null ? null : new XAttribute("Text", shape.Text),
                shape.Picture == null ? null : new XAttribute("Picture", shape.Picture),
                new XAttribute("Language", shape.LanguageID),
                new XAttribute("Indents", string.Join(",", shape.IndentLevels.Select(indent => indent.Key + ":" + indent.Value))),
                new XAttribute("Left", shape.Left),
                new XAttribute("Top", shape.Top),
                new XAttribute("Width", shape.Width),
                new XAttribute("Height", shape.Height),
                WriteTags(shape.Tags),
                shape.GroupItems.Select(WriteShape));
        }

        private static void ReadShapes(XElement element, Shapes shapes)
        {
            foreach (var shapeElement in element.Elements("Shape"))
            {
                shapes.Items.Add(ReadShape(shapeElement, shapes));
            }
        }

        private static Shape ReadShape(XElement element, Shapes shapes)
        {
            var placeholder = (string)element.Attribute("Placeholder");
            var shape = new Shape(shapes, Parse<MsoShapeType>(element, "Type"))
            {
                PlaceholderType = placeholder == null ? (Interop.PpPlaceholderType?)null : (Interop.PpPlaceholderType)Enum.Parse(typeof(Interop.PpPlaceholderType), placeholder),
                Text = (string)element.Attribute("Text"),
                Picture = (string)element.Attribute("Picture"),
                LanguageID = Parse<MsoLanguageID>(element, "Language"),
                Left = (float)element.Attribute("Left"),
                Top = (float)element.Attribute("Top"),
                Width = (float)element.Attribute("Width"),
                Height = (float)element.Attribute("Height")
            };
            foreach (var indent in ((string)element.Attribute("Indents")).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(indent => indent.Split(':')))
            {
                shape.IndentLevels[int.Parse(indent[0], CultureInfo.InvariantCulture)] = int.Parse(indent[1], CultureInfo.InvariantCulture);
            }

            ReadTags(element, shape.Tags);
            shape.GroupItems.AddRange(element.Elements("Shape").Select(item => ReadShape(item, shapes)));
            return shape;
        }

        private static T Parse<T>(XElement element, string attribute)
        {
            return (T)Enum.Parse(typeof(T), (string)element.Attribute(attribute));
        }
    }
}
