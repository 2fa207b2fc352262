/*
 * Describes "SharePointMetadata" mappings in the custom XML part for both reading and writing. The
 * target is addressed by a TargetName attribute alone, with the shared Formula, Condition and
 * SequenceNumber names for the other parts.
 */
using System.Xml.Linq;

namespace Melrotra.Solution.Components.DataEndpointMapping.SharePointMetadata
{
    using Mapping;

    public class SharePointMetadataMappingInCustomXmlPartDescriptor : IMappingInCustomXmlPartWriterDescriptor<NameDataEndpointMappingIdentifier>, IMappingInCustomXmlPartReaderDescriptor<NameDataEndpointMappingIdentifier>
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
                return "SharePointMetadata";
            }
        }

        public string TargetType
        {
            get
            {
                return "SharePointMetadata";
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
        /// The TargetName attribute becomes the identifier's name.
        /// </summary>
        public NameDataEndpointMappingIdentifier CreateIdentifier(XElement element)
        {
            return new NameDataEndpointMappingIdentifier(element.GetAttributeValueAsString("TargetName"));
        }

        /// <summary>
        /// Writes the element under the same name as MappingElementTag, with the attribute
        /// CreateIdentifier reads, so saving and loading stay symmetric.
        /// </summary>
        public XElement CreateXElement(NameDataEndpointMappingIdentifier identifier)
        {
            return new XElement("SharePointMetadata", new XAttribute("TargetName", identifier.Name));
        }
    }
}
