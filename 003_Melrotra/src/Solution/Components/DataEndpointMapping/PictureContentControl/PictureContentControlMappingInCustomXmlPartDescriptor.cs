/*
 * Describes picture content control mappings in the custom XML part for both reading and writing.
 * A single TargetName attribute identifies the target. Source, condition and order use the same
 * Formula, Condition and SequenceNumber names as the other descriptors.
 */
using System.Xml.Linq;

namespace Melrotra.Solution.Components.DataEndpointMapping.PictureContentControl
{
    using Mapping;

    public class PictureContentControlMappingInCustomXmlPartDescriptor : IMappingInCustomXmlPartWriterDescriptor<NameDataEndpointMappingIdentifier>, IMappingInCustomXmlPartReaderDescriptor<NameDataEndpointMappingIdentifier>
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
                return "PictureContentControl";
            }
        }

        public string TargetType
        {
            get
            {
                return "PictureContentControl";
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
        /// Must produce an element named as MappingElementTag, carrying the attribute
        /// CreateIdentifier reads, so that a saved mapping is read back as the same target.
        /// </summary>
        public XElement CreateXElement(NameDataEndpointMappingIdentifier identifier)
        {
            return new XElement("PictureContentControl", new XAttribute("TargetName", identifier.Name));
        }
    }
}
