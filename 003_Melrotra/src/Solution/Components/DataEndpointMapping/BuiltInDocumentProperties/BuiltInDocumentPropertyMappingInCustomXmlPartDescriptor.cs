/*
 * Describes how built-in document property mappings are stored in the custom XML part: the element
 * that holds a mapping, the elements for its source formula and condition, the sequence number
 * attribute, and how the property name is read from and written to the TargetName attribute. One
 * instance serves both reading and writing, so the element name built in CreateXElement has to
 * match MappingElementTag.
 */
using System.Xml.Linq;
using Melrotra.Solution.Components.DataEndpointMapping.Mapping;

namespace Melrotra.Solution.Components.DataEndpointMapping.BuiltInDocumentProperties
{
    public class BuiltInDocumentPropertyMappingInCustomXmlPartDescriptor : IMappingInCustomXmlPartWriterDescriptor<NameDataEndpointMappingIdentifier>, IMappingInCustomXmlPartReaderDescriptor<NameDataEndpointMappingIdentifier>
    {
        public string SourceElementTag
        {
            get { return "Formula"; }
        }

        public string MappingElementTag
        {
            get { return "BuiltInDocumentProperty"; }
        }

        public string TargetType
        {
            get { return "BuiltInDocumentProperty"; }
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
            // Reads the property name back from the attribute that CreateXElement writes.
            return new NameDataEndpointMappingIdentifier(element.GetAttributeValueAsString("TargetName"));
        }

        public XElement CreateXElement(NameDataEndpointMappingIdentifier identifier)
        {
            // A property named Title becomes a BuiltInDocumentProperty element whose TargetName
            // attribute is Title.
            return new XElement("BuiltInDocumentProperty",
                new XAttribute("TargetName", identifier.Name));
        }
    }
}
