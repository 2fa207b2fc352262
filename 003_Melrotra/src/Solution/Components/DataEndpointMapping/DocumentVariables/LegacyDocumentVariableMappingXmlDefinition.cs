/*
 * Reads a legacy DocumentVariableDataEndPointMapping element with a Source child into a name
 * identifier for a DocumentVariable target. Unlike the custom XML part reader, this one takes the
 * name straight from the element's target-name attribute instead of an XPath.
 */
using System.Xml.Linq;
using Melrotra.Solution.Components.DataEndpointMapping.Mapping.Compatibility;

namespace Melrotra.Solution.Components.DataEndpointMapping.DocumentVariables {
    public class LegacyDocumentVariableMappingXmlDefinition : ILegacyDataEndpointMappingXmlDefinitionReader<NameDataEndpointMappingIdentifier> {
        public string ConfigurationXmlTag {
            get { return "DocumentVariableDataEndPointMapping"; }
        }

        public string TargetType {
            get { return "DocumentVariable"; }
        }

        public string SourceElementTag {
            get { return "Source"; }
        }

        public NameDataEndpointMappingIdentifier CreateIdentifier(XElement element) {
            return new NameDataEndpointMappingIdentifier(element.TargetNameAttribute());
        }
    }
}
