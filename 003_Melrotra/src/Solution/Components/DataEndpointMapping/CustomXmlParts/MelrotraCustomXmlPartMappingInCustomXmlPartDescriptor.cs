/*
 * Describes the custom XML part mapping, which keeps the target name inside an XPath attribute
 * rather than a TargetName attribute as the other name-based descriptors do. CreateXElement puts a
 * fixed path prefix in front of the name and adds a Namespace attribute. CreateIdentifier takes
 * the text after that prefix's length, so a name written here reads back unchanged.
 */
using System.Xml.Linq;
using Melrotra.Solution.Components.DataEndpointMapping.Mapping;

namespace Melrotra.Solution.Components.DataEndpointMapping.CustomXmlParts
{
    public class MelrotraCustomXmlPartMappingInCustomXmlPartDescriptor : IMappingInCustomXmlPartWriterDescriptor<NameDataEndpointMappingIdentifier>, IMappingInCustomXmlPartReaderDescriptor<NameDataEndpointMappingIdentifier>
    {
        public string SourceElementTag
        {
            get { return "Formula"; }
        }

        public string MappingElementTag
        {
            get { return "CustomXmlPart"; }
        }

        /// <summary>
        /// The target type differs from the element tag and must match the ribbon key
        /// "melrotraCustomXmlPartProperty".
        /// </summary>
        public string TargetType
        {
            get { return "melrotraCustomXmlPartProperty"; }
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
            return new NameDataEndpointMappingIdentifier(ExtractTargetNameFromXPathExpression(element));
        }

        public XElement CreateXElement(NameDataEndpointMappingIdentifier identifier)
        {
            var newElement = new XElement("CustomXmlPart");
            // The name is stored as the last step of the XPath. For example, "Title" gives
            // "/ns:melrotra/ns:Title".
            newElement.SetAttributeValue("XPath", "/ns:melrotra/ns:" + identifier.Name);
            // Only XPath is read back; the Namespace value is written with every element, but
            // CreateIdentifier ignores it.
            newElement.SetAttributeValue("Namespace", "http://schemas.melrotra.com/CustomXMLPart");
            return newElement;
        }

        /// <summary>
        /// Keeps the text after the first 16 characters, the prefix length. For example,
        /// "/ns:melrotra/ns:Title" yields "Title", and a path of exactly 16 characters yields an
        /// empty name.
        /// </summary>
        private static string ExtractTargetNameFromXPathExpression(XElement element)
        {
            const string xPathPrefix = "/ns:melrotra/ns:";
            string xPath = element.GetAttributeValueAsString("XPath");
            int xPathPrefixLength = xPathPrefix.Length;

            // A null path, an empty path or one shorter than the prefix gives an empty name
            // instead of letting Substring throw for a start index past the end.
            if (string.IsNullOrEmpty(xPath) || xPath.Length < xPathPrefixLength) return string.Empty;

            return xPath.Substring(xPathPrefixLength);
        }
    }
}
