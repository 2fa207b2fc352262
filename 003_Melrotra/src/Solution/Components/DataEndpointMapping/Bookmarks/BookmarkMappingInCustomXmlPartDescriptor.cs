/*
 * Describes how bookmark mappings are stored in the custom XML part: the element that holds a
 * mapping, the elements for its source formula and condition, the sequence number attribute, and
 * how the bookmark name is read from and written to the TargetName attribute. One instance serves
 * both reading and writing, so the element name built in CreateXElement has to match
 * MappingElementTag.
 */
using System.Xml.Linq;
using Melrotra.Solution.Components.DataEndpointMapping.Mapping;

namespace Melrotra.Solution.Components.DataEndpointMapping.Bookmarks
{
    public class BookmarkMappingInCustomXmlPartDescriptor : IMappingInCustomXmlPartWriterDescriptor<NameDataEndpointMappingIdentifier>, IMappingInCustomXmlPartReaderDescriptor<NameDataEndpointMappingIdentifier>
    {
        public string SourceElementTag
        {
            get { return "Formula"; }
        }

        public string MappingElementTag
        {
            get { return "Bookmark"; }
        }

        public string TargetType
        {
            get { return "Bookmark"; }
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
            // Reads the bookmark name back from the attribute that CreateXElement writes.
            return new NameDataEndpointMappingIdentifier(element.GetAttributeValueAsString("TargetName"));
        }

        public XElement CreateXElement(NameDataEndpointMappingIdentifier identifier)
        {
            // A bookmark named Total becomes a Bookmark element whose TargetName attribute is
            // Total.
            return new XElement("Bookmark",
                new XAttribute("TargetName", identifier.Name));
        }
    }
}
