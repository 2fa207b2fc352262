/*
 * Describes master property mappings in the custom XML part for both reading and writing, so one
 * object fixes the names used in each direction. The source is kept in a Formula child, the
 * condition in a Condition child, and the order in a SequenceNumber attribute.
 */
using System.Xml.Linq;

namespace Melrotra.Solution.Components.DataEndpointMapping.MasterProperties
{
    using Mapping;

    public class MasterPropertyMappingInCustomXmlPartDescriptor : IMappingInCustomXmlPartWriterDescriptor<NameAndFieldDataEndpointMappingIdentifier>, IMappingInCustomXmlPartReaderDescriptor<NameAndFieldDataEndpointMappingIdentifier>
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
                return "MasterProperty";
            }
        }

        public string TargetType
        {
            get
            {
                return "MasterProperty";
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
        /// The TargetName and TargetField attributes become the identifier's name and field.
        /// </summary>
        public NameAndFieldDataEndpointMappingIdentifier CreateIdentifier(XElement element)
        {
            return new NameAndFieldDataEndpointMappingIdentifier(element.GetAttributeValueAsString("TargetName"), element.GetAttributeValueAsString("TargetField"));
        }

        /// <summary>
        /// The element name must stay equal to MappingElementTag, and the attribute names must
        /// match those read in CreateIdentifier; otherwise saved mappings are not found again on
        /// load.
        /// </summary>
        public XElement CreateXElement(NameAndFieldDataEndpointMappingIdentifier identifier)
        {
            return new XElement("MasterProperty", new XAttribute("TargetName", identifier.Name), new XAttribute("TargetField", identifier.Field));
        }
    }
}
