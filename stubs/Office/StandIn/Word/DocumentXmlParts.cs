// Plain stand-in for Word's custom XML parts of one document, kept in memory and saved with the
// document; each part is known by the namespace of its root.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Microsoft.Office.Core;

namespace OfficeStandIn.Word
{
    public class DocumentXmlParts : CustomXMLParts
    {
        private readonly List<CustomXMLPart> parts = new List<CustomXMLPart>();

        public int Count => this.parts.Count;

        public CustomXMLPart Add(string XML = "", object SchemaCollection = null)
        {
            // Add stores any string without parsing it, so malformed XML only fails later, when
            // SelectByNamespace parses every part; Office rejects it on Add.
            var part = new Part(this) { XML = XML };
            this.parts.Add(part);
            return part;
        }

        public CustomXMLParts SelectByNamespace(string NamespaceURI)
        {
            var selected = new DocumentXmlParts();
            selected.parts.AddRange(this.parts.Where(part => XElement.Parse(part.XML).Name.NamespaceName == NamespaceURI));
            return selected;
        }

        public IEnumerator GetEnumerator() => this.parts.ToList().GetEnumerator();

        private class Part : CustomXMLPart
        {
            private readonly DocumentXmlParts owner;

            public Part(DocumentXmlParts owner)
            {
                this.owner = owner;
            }

            public string XML { get; set; }

            public bool LoadXML(string XML)
            {
                this.XML = XML;
                return true;
            }

            public void Delete() => this.owner.parts.Remove(this);
        }
    }
}
