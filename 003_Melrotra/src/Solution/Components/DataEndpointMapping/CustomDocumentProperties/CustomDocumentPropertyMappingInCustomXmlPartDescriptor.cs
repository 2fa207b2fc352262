/*
 * Describes how a custom-document-property mapping is laid out in the custom XML part. It names
 * the Formula source, CustomDocumentProperty mapping and Condition elements and the SequenceNumber
 * attribute. It reads and writes the property name through the same TargetName attribute, so a
 * name written by CreateXElement comes back unchanged from CreateIdentifier.
 */
using System.Xml.Linq;
using Melrotra.Solution.Components.DataEndpointMapping.Mapping;

namespace Melrotra.Solution.Components.DataEndpointMapping.CustomDocumentProperties
{
    public class CustomDocumentPropertyMappingInCustomXmlPartDescriptor : IMappingInCustomXmlPartWriterDescriptor<NameDataEndpointMappingIdentifier>, IMappingInCustomXmlPartReaderDescriptor<NameDataEndpointMappingIdentifier>
    {
        public string SourceElementTag
        {
            get { return "Formula"; }
        }

        public string MappingElementTag
        {
            get { return "CustomDocumentProperty"; }
        }

        public string TargetType
        {
            // Same string as the mapping element tag and as the ribbon's insert key for this type.
            get { return "CustomDocumentProperty"; }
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
            return new XElement("CustomDocumentProperty", new XAttribute("TargetName", identifier.Name));
        }
    }
}
