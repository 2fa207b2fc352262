/*
 * Describes how a content-control-title mapping is laid out in the custom XML part. It names the
 * Formula source element, the ContentControlTitle mapping element, the Condition element and the
 * SequenceNumber attribute. The target name travels in a TargetName attribute in both directions,
 * so an element written by CreateXElement reads back through CreateIdentifier to the same name.
 */
using System.Xml.Linq;
using Melrotra.Solution.Components.DataEndpointMapping.Mapping;

namespace Melrotra.Solution.Components.DataEndpointMapping.ContentControlTitles
{
    public class ContentControlTitleMappingInCustomXmlPartDescriptor : IMappingInCustomXmlPartWriterDescriptor<NameDataEndpointMappingIdentifier>, IMappingInCustomXmlPartReaderDescriptor<NameDataEndpointMappingIdentifier>
    {
        public string SourceElementTag
        {
            get { return "Formula"; }
        }

        public string MappingElementTag
        {
            get { return "ContentControlTitle"; }
        }

        /// <summary>
        /// Equal to the mapping element tag, and the same string the ribbon uses as this type's
        /// insert key.
        /// </summary>
        public string TargetType
        {
            get { return "ContentControlTitle"; }
        }

        public string ConditionElementTag
        {
            get { return "Condition"; }
        }

        public string SequenceNumberAttributeName
        {
            get { return "SequenceNumber"; }
        }

        public NameDataEndpointMappingIdentifier CreateIdentifier(XElement element)
        {
            return new NameDataEndpointMappingIdentifier(element.GetAttributeValueAsString("TargetName"));
        }

        public XElement CreateXElement(NameDataEndpointMappingIdentifier identifier)
        {
            return new XElement("ContentControlTitle", new XAttribute("TargetName", identifier.Name));
        }
    }
}
