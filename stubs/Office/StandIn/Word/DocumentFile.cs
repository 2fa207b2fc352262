// Plain stand-in for Word's file formats: a document is written as XML of what the stand-in keeps
// in memory, and read back from it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Linq;
using Melrotra.Solution.Word;
using Microsoft.Office.Core;

namespace OfficeStandIn.Word
{
    /// <summary>
    /// Keeps a document by writing its in-memory state to an XML file and rebuilding it from one:
    /// Write puts the single values on a Document root as attributes and each entry of every
    /// collection in a child element, and Read creates a Document from such a file and names it
    /// after the file. The two must stay in step, because Read casts the Protected, Sections and
    /// ShapesVisible attributes to bool and int, so a file without one of them throws instead of
    /// falling back to a default. Enum values are written by name and read back with Enum.Parse.
    /// Unlike Word, which opens its own formats, this class reads only files of this shape and
    /// throws a COMException for anything else.
    /// </summary>
    public static class DocumentFile
    {
        public static void Write(Document document, string fileName)
        {
            new XDocument(new XElement(
                "Document",
                new XAttribute("Format", document.SaveFormat),
                new XAttribute("AttachedTemplate", document.AttachedTemplate),
                new XAttribute("Protected", document.IsProtected),
                new XAttribute("Orientation", document.Orientation),
                new XAttribute("PaperSize", document.PaperSize),
                new XAttribute("Sections", document.Sections),
                new XAttribute("ShapesVisible", document.ShapesVisible),
                new XAttribute("Content", document.Content),
                Pairs("Variable", document.Variables),
                Pairs("CustomProperty", document.CustomDocumentProperties),
                Pairs("BuiltInProperty", document.BuiltInDocumentProperties),
                Pairs("TemplateProperty", document.TemplateProperties),
                Pairs("Shape", document.Shapes),
                Pairs("ContentControl", document.ContentControls),
                Pairs("Style", document.Styles),
                document.Bookmarks.Select(name => new XElement("Bookmark", new XAttribute("Name", name))),
                document.MelrotraCustomXmlPartElements.Select(part => new XElement("CustomXmlPart", part)),
                document.CustomXMLParts.Cast<CustomXMLPart>().Select(part => new XElement("CustomXMLPart", part.XML)),
                document.CommandBars.Select(bar => WriteCommandBar("CommandBar", bar)),
                document.TemplateCommandBars.Select(bar => WriteCommandBar("TemplateCommandBar", bar)))).Save(fileName);
        }

        /// <summary>
        /// A document from the file; a file that the stand-in did not write can't be read.
        /// </summary>
        public static Document Read(WordApplication application, string fileName)
        {
            XElement root;
            try
            {
                root = XDocument.Load(fileName).Root;
            }
            catch (Exception exception) when (exception is IOException || exception is XmlException || exception is UnauthorizedAccessException)
            {
                throw new COMException(string.Format("Word can't read {0}.", fileName), exception);
            }

            if (root.Name != "Document")
            {
                throw new COMException(string.Format("Word can't read {0}.", fileName));
            }

            var document = new Document(application)
            {
                AttachedTemplate = (string)root.Attribute("AttachedTemplate"),
                IsProtected = (bool)root.Attribute("Protected"),
                Orientation = Parse<Orientation>(root, "Orientation"),
                PaperSize = Parse<PaperSize>(root, "PaperSize"),
                Sections = (int)root.Attribute("Sections"),
                Content = (string)root.Attribute("Content")
            };
            document.Named(fileName, Parse<SaveFormat>(root, "Format"));
            document.SetShapesVisibility((bool)root.Attribute("ShapesVisible"));
            Read(root, "Variable", document.Variables);
            Read(root, "CustomProperty", document.CustomDocumentProperties);
            Read(root, "BuiltInProperty", document.BuiltInDocumentProperties);
            Read(root, "TemplateProperty", document.TemplateProperties);
            Read(root, "Shape", document.Shapes);
            Read(root, "Style", document.Styles);
            document.ContentControls.AddRange(root.Elements("ContentControl").Select(control => new KeyValuePair<string, string>((string)control.Attribute("Name"), (string)control.Attribute("Value"))));
            document.Bookmarks.AddRange(root.Elements("Bookmark").Select(bookmark => (string)bookmark.Attribute("Name")));
            document.MelrotraCustomXmlPartElements.AddRange(root.Elements("CustomXmlPart").Select(part => part.Value));
            foreach (var part in root.Elements("CustomXMLPart"))
            {
                document.CustomXMLParts.Add(part.Value);
            }

            document.CommandBars.AddRange(root.Elements("CommandBar").Select(ReadCommandBar));
            document.TemplateCommandBars.AddRange(root.Elements("TemplateCommandBar").Select(ReadCommandBar));
            return document;
        }

        private static IEnumerable<XElement> Pairs(string name, IEnumerable<KeyValuePair<string, string>> pairs)
        {
            return pairs.Select(pair => new XElement(name, new XAttribute("Name", pair.Key), new XAttribute("Value", pair.Value ?? string.Empty)));
        }

        private static void Read(XElement root, string name, IDictionary<string, string> pairs)
        {
            foreach (var pair in root.Elements(name))
            {
                pairs[(string)pair.Attribute("Name")] = (string)pair.Attribute("Value");
            }
        }

        private static XElement WriteCommandBar(string name, CommandBar bar)
        {
            return new XElement(
                name,
                new XAttribute("Name", bar.Name ?? string.Empty),
                new XAttribute("Context", bar.Context ?? string.Empty),
                new XAttribute("Visible", bar.Visible),
                new XAttribute("Id", bar.Id ?? string.Empty),
                new XAttribute("IdName", bar.IdName ?? string.Empty),
                new XAttribute("Language", bar.Language),
                new XAttribute("Revision", bar.Revision ?? string.Empty),
                new XAttribute("Protected", bar.IsProtected),
                bar.Buttons.Select(button => new XElement(
                    "Button",
                    new XAttribute("Caption", button.Caption ?? string.Empty),
                    new XAttribute("FaceId", button.FaceId),
                    new XAttribute("BeginGroup", button.BeginGroup),
                    new XAttribute("Enabled", button.Enabled),
                    new XAttribute("OnAction", button.OnAction ?? string.Empty),
                    new XAttribute("Style", button.Style),
                    new XAttribute("Tag", button.Tag ?? string.Empty),
                    new XAttribute("ToolTipText", button.ToolTipText ?? string.Empty),
                    new XAttribute("Visible", button.Visible))));
        }

        private static CommandBar ReadCommandBar(XElement element)
        {
            var bar = new CommandBar
            {
                Name = (string)element.Attribute("Name"),
                Context = (string)element.Attribute("Context"),
                Visible = (bool)element.Attribute("Visible"),
                Id = (string)element.Attribute("Id"),
                IdName = (string)element.Attribute("IdName"),
                Language = (int)element.Attribute("Language"),
                Revision = (string)element.Attribute("Revision"),
                IsProtected = (bool)element.Attribute("Protected")
            };
            bar.Buttons.AddRange(element.Elements("Button").Select(button => new CommandBarButton
            {
                Caption = (string)button.Attribute("Caption"),
                FaceId = (int)button.Attribute("FaceId"),
                BeginGroup = (bool)button.Attribute("BeginGroup"),
                Enabled = (bool)button.Attribute("Enabled"),
                OnAction = (string)button.Attribute("OnAction"),
                Style = (int)button.Attribute("Style"),
                Tag = (string)button.Attribute("Tag"),
                ToolTipText = (string)button.Attribute("ToolTipText"),
                Visible = (bool)button.Attribute("Visible")
            }));
            return bar;
        }

        private static T Parse<T>(XElement element, string attribute)
        {
            return (T)Enum.Parse(typeof(T), (string)element.Attribute(attribute));
        }
    }
}
