namespace Melrotra.Documents.DocumentStorage
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;
    using Melrotra.MasterTemplate;
    using Melrotra.Solution.Word.Api;
    using Microsoft.Office.Core;

    /// <summary>
    /// Reads and replaces the custom XML parts of the template's open document, which Word keeps
    /// in the document object's <c>CustomXMLParts</c>; a part is known by the namespace of its
    /// root.
    /// </summary>
    public class DocumentCustomXmlParts : IDocumentCustomXmlPartReader, IDocumentCustomXmlPartWriter
    {
        private readonly IMasterTemplateFile<IApiDocument> masterTemplateFile;

        public DocumentCustomXmlParts(IMasterTemplateFile<IApiDocument> masterTemplateFile)
        {
            this.masterTemplateFile = masterTemplateFile;
        }

        /// <summary>
        /// The first part with that namespace; not loaded when there is none.
        /// </summary>
        public LoadCustomXmlPartResult Load(XNamespace customXmlPartNamespace)
        {
            var part = this.SelectByNamespace(customXmlPartNamespace).FirstOrDefault();
            return part == null ? new LoadCustomXmlPartResult() : new LoadCustomXmlPartResult { Loaded = true, Element = XElement.Parse(part.XML) };
        }

        /// <summary>
        /// The element's root takes the namespace, its descendants keep theirs, e.g. a
        /// <c>Formulas</c> root with <c>Bookmark</c> children in none.
        /// </summary>
        public void Store(XElement element, XNamespace customXmlPartNamespace)
        {
            foreach (var part in this.SelectByNamespace(customXmlPartNamespace).ToList())
            {
                part.Delete();
            }

            this.Parts().Add(new XElement(element) { Name = customXmlPartNamespace + element.Name.LocalName }.ToString(SaveOptions.DisableFormatting));
        }

        private IEnumerable<CustomXMLPart> SelectByNamespace(XNamespace customXmlPartNamespace)
        {
            return this.Parts().SelectByNamespace(customXmlPartNamespace.NamespaceName).Cast<CustomXMLPart>();
        }

        private _CustomXMLParts Parts()
        {
            return ((dynamic)this.masterTemplateFile.OfficeDocument.DocumentObject).CustomXMLParts;
        }
    }
}
