/*
 * Reads a legacy custom XML part mapping element, tagged CustomXmlPartDataEndPointMapping with a
 * Source child, into a name identifier for a melrotraCustomXmlPartProperty target. The element
 * holds no plain name, so the name is cut from its XPath.
 */
using System.Xml.Linq;
using Melrotra.Solution.Components.DataEndpointMapping.Mapping.Compatibility;

namespace Melrotra.Solution.Components.DataEndpointMapping.CustomXmlParts {
    public class LegacyMelrotraCustomXmlPartMappingXmlDefinition : ILegacyDataEndpointMappingXmlDefinitionReader<NameDataEndpointMappingIdentifier> {
        public string ConfigurationXmlTag {
            get { return "CustomXmlPartDataEndPointMapping"; }
        }

        public string TargetType {
            get { return "melrotraCustomXmlPartProperty"; }
        }

        public string SourceElementTag {
            get { return "Source"; }
        }

        /// <summary>
        /// The identifier's name is the tail of the element's XPath, not an attribute of its own as
        /// in the document variable reader.
        /// </summary>
        public NameDataEndpointMappingIdentifier CreateIdentifier(XElement element) {
            return new NameDataEndpointMappingIdentifier(ExtractTargetNameFromXPathExpression(element));
        }

        /// <summary>
        /// Drops only the first 16 characters, the length of "/ns:melrotra/ns:", so
        /// "/ns:melrotra/ns:MyHeader" yields "MyHeader". A shorter XPath makes Substring throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        private static string ExtractTargetNameFromXPathExpression(XElement customXmlPartMapping) {
            string xPath = customXmlPartMapping.XPathAttribute();

            // /ns:melrotra/ns:MyHeader

            return xPath.Substring("/ns:melrotra/ns:".Length);
        }
    }
}
