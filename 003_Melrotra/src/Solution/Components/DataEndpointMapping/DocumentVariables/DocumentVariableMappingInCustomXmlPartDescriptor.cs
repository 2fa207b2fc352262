/*
 * Describes how a document-variable mapping is laid out in the custom XML part, with Formula,
 * DocumentVariable and Condition elements and a SequenceNumber attribute. The variable name is
 * read from and written to one TargetName attribute, so CreateXElement and CreateIdentifier
 * round-trip a name.
 */
using System.Xml.Linq;
using Melrotra.Solution.Components.DataEndpointMapping.Mapping;

namespace Melrotra.Solution.Components.DataEndpointMapping.DocumentVariables
{
    public class DocumentVariableMappingInCustomXmlPartDescriptor : IMappingInCustomXmlPartWriterDescriptor<NameDataEndpointMappingIdentifier>, IMappingInCustomXmlPartReaderDescriptor<NameDataEndpointMappingIdentifier>
    {
        public string SourceElementTag
        {
            get { return "Formula"; }
        }

        public string MappingElementTag
        {
            get { return "DocumentVariable"; }
        }

        public string TargetType
        {
            // Matches both the mapping element tag and the ribbon's "DocumentVariable" insert key.
            get { return "DocumentVariable"; }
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
            return new XElement("DocumentVariable", new XAttribute("TargetName", identifier.Name));
        }
    }
}
