/*
 * Describes rich text content control mappings in the custom XML part for both reading and
 * writing. The target is addressed by a TargetName attribute alone, and the Formula, Condition and
 * SequenceNumber names match the other descriptors.
 */
using System.Xml.Linq;

namespace Melrotra.Solution.Components.DataEndpointMapping.RichTextContentControl
{
    using Mapping;

    public class RichTextContentControlMappingInCustomXmlPartDescriptor : IMappingInCustomXmlPartWriterDescriptor<NameDataEndpointMappingIdentifier>, IMappingInCustomXmlPartReaderDescriptor<NameDataEndpointMappingIdentifier>
    {
        public string SourceElementTag
        {
            get
            {
                return "Formula";
            }
        }

        public string MappingElementTag
        {
            get
            {
                return "RichTextContentControl";
            }
        }

        public string TargetType
        {
            get
            {
                return "RichTextContentControl";
            }
        }

        public string ConditionElementTag
        {
            get
            {
                return "Condition";
            }
        }

        public string SequenceNumberAttributeName
        {
            get
            {
                return "SequenceNumber";
            }
        }

        /// <summary>
        /// The identifier is built from the TargetName attribute only.
        /// </summary>
        public NameDataEndpointMappingIdentifier CreateIdentifier(XElement element)
        {
            return new NameDataEndpointMappingIdentifier(element.GetAttributeValueAsString("TargetName"));
        }

        /// <summary>
        /// The element name here and MappingElementTag must agree, as must the attribute name and
        /// CreateIdentifier, or saved mappings are not read back.
        /// </summary>
        public XElement CreateXElement(NameDataEndpointMappingIdentifier identifier)
        {
            return new XElement("RichTextContentControl", new XAttribute("TargetName", identifier.Name));
        }
    }
}
